/*
 * Mirrors Fungus flowchart variables into static fields, so other scripts can read them without a
 * reference to the flowchart. Each frame, Update copies the boolean "Bukatsu", five integer
 * variables and "Day" into mBukatsu, the m-prefixed name fields and mDay; the other statics are
 * not set here.
 */
using UnityEngine;
using Fungus;

public class VariableManager : MonoBehaviour
{

    /// <summary>
    /// Must be assigned in the Inspector, since Update reads from it every frame.
    /// </summary>
    public Flowchart flowchart;


    /// <summary>
    /// Static, so one value is shared by all instances and by other scripts.
    /// </summary>
    public static int mSyokichi;
    public static int rSyokichi;
    public static int mTyukichi;
    public static int rTyukichi;

    public static int mDaikichi;
    public static int rDaikichi;

    public static bool mBukatsu;
    public static bool rBukatsu;

    public static int syokichi;
    public static int tyukichi;
    public static int daikichi;

    public static int mMegumi;
    public static int mNozomi;
    public static int mHanako;
    public static int mMarino;
    public static int mYamagami;

    public static int rMegumi;
    public static int rNozomi;
    public static int rHanako;
    public static int rMarino;
    public static int rYamagami;
    public static int mDay;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        bool Bukatsu = flowchart.GetBooleanVariable("Bukatsu");
        flowchart.SetBooleanVariable("Bukatsu", Bukatsu);
        mBukatsu = Bukatsu;

        // Each value is re-read every frame, so the statics lag the flowchart by at most one
        // frame.
        mMegumi = flowchart.GetIntegerVariable("Vmegumi");
        mNozomi = flowchart.GetIntegerVariable("Vnozomi");
        mHanako = flowchart.GetIntegerVariable("Vhanako");
        mMarino = flowchart.GetIntegerVariable("Vmarino");
        mYamagami = flowchart.GetIntegerVariable("Vyamagami");

        mDay = flowchart.GetIntegerVariable("Day");
    }


}
