/*
 * Each frame, copies typing results from the static fields of TypingManager through TypingManager5
 * into its own static fields and into Fungus flowchart variables of the same names, so flowchart
 * blocks can branch on the latest results. Because this runs in Update, the flowchart field must
 * be assigned before the first frame.
 */
using UnityEngine;

public class ResultManager : MonoBehaviour
{
    public Fungus.Flowchart flowchart;

    public static bool gOuhi;
    public static bool rEsult;

    public static bool rEsult2;
    public static bool gOuhi2;

    public static bool rEsult3;
    public static bool gOuhi3;

    public static bool rEsult4;
    public static bool gOuhi4;

    public static bool rEsult5;
    public static bool gOuhi5;

    public static bool Nyama;



    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        gOuhi = TypingManager2.gOuhi;
        gOuhi2 = TypingManager3.gOuhi2;
        gOuhi3 = TypingManager4.gOuhi3;
        gOuhi4 = TypingManager5.gOuhi4;



        // These assignments come after the ones above and decide the values pushed to the
        // flowchart; for example, gOuhi ends up as TypingManager.gOuhi.
        gOuhi = TypingManager.gOuhi;
        flowchart.SetBooleanVariable("gOuhi", gOuhi);

        rEsult = TypingManager.rEsult;
        flowchart.SetBooleanVariable("rEsult", rEsult);

        gOuhi2 = TypingManager2.gOuhi2;
        flowchart.SetBooleanVariable("gOuhi2", gOuhi2);

        rEsult2 = TypingManager2.rEsult2;
        flowchart.SetBooleanVariable("rEsult2", rEsult2);

        gOuhi3 = TypingManager3.gOuhi3;
        flowchart.SetBooleanVariable("gOuhi3", gOuhi3);

        rEsult3 = TypingManager3.rEsult3;
        flowchart.SetBooleanVariable("rEsult3", rEsult3);

        gOuhi4 = TypingManager4.gOuhi4;
        flowchart.SetBooleanVariable("gOuhi4", gOuhi4);

        rEsult4 = TypingManager4.rEsult4;
        flowchart.SetBooleanVariable("rEsult4", rEsult4);

        gOuhi5 = TypingManager5.gOuhi5;
        flowchart.SetBooleanVariable("gOuhi5", gOuhi5);

        rEsult5 = TypingManager5.rEsult5;
        flowchart.SetBooleanVariable("rEsult5", rEsult5);


        flowchart.GetBooleanVariable("Nyama");
    }
}
