/*
 * Bridges a Fungus Flowchart and scene changes. Every frame, Update shows the flowchart's
 * remaining-move count in a TextMeshPro label and mirrors one flag into a static field.
 * ChangeSceneS copies three map integers and 27 boolean flags from the flowchart into public
 * static fields. It then sets each of those flags to true in the flowchart and loads the List
 * scene. Because the copies are static, other scripts can still read them after the scene holding
 * this component has been unloaded. The remaining methods switch to fixed scenes by name or show
 * and hide a panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Fungus;
using TMPro;

public class SceneMoveStatus : MonoBehaviour
{
    /// <summary>
    /// Panel shown by tuTrialOn and hidden by tuTrialOff; it must be assigned in the Inspector
    /// before either method is called.
    /// </summary>
    [SerializeField]
    GameObject Panel;

    //変数宣言
    public static int mSyokichi;
    public static int mTyukichi;
    public static int mDaikichi;
    public static int mOve;

    /// <summary>
    /// Each flag keeps the flowchart's fK, fH, fM, fA or fJ value as it was just before
    /// ChangeSceneS overwrote it with true, so after a call these hold the previous state, not the
    /// current one. mFk2 is also refreshed every frame by Update.
    /// </summary>
    public static bool mFk1;
    public static bool mFk2;
    public static bool mFk3;
    public static bool mFk4;
    public static bool mFk5;
    public static bool mFh1;
    public static bool mFh2;
    public static bool mFh3;
    public static bool mFh4;
    public static bool mFh5;
    public static bool mFh6;
    public static bool mFm1;
    public static bool mFm2;
    public static bool mFm3;
    public static bool mFm4;
    public static bool mFm5;
    public static bool mFm6;
    public static bool mFa1;
    public static bool mFa2;
    public static bool mFa3;
    public static bool mFa4;
    public static bool mFj1;
    public static bool mFj2;
    public static bool mFj3;
    public static bool mFj4;
    public static bool mFj5;
    public static bool mFj6;


    /// <summary>
    /// Fungus Flowchart whose variables are read and written by name; every name used here must
    /// match a variable declared on it, and it must be assigned before Update first runs.
    /// </summary>
    public Flowchart flowchart;

    /// <summary>
    /// Label that Update fills with the remaining-move text.
    /// </summary>
    [SerializeField]
    TextMeshProUGUI 移動回数;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Reads the flowchart integer mOve each frame. The six branches below build the same
        // string, so only values 0 to 5 change the label; for example, 3 becomes "あと3回". A
        // negative value, or 6 and above, leaves the last shown text in place.
        int move = flowchart.GetIntegerVariable("mOve");
        if (move == 5) {
            移動回数.text = "あと" + move.ToString() + "回";
        }
        if (move == 4) {
            移動回数.text = "あと" + move.ToString() + "回";
        }
        if (move == 3) {
            移動回数.text = "あと" + move.ToString() + "回";
        }
        if (move == 2) {
            移動回数.text = "あと" + move.ToString() + "回";
        }
        if (move == 1) {
            移動回数.text = "あと" + move.ToString() + "回";
        }
        if (move == 0) {
            移動回数.text = "あと" + move.ToString() + "回";
        }

        //テスト
        mFk2 = flowchart.GetBooleanVariable("fK2");
        // Writes back the value just read, so the flowchart's fK2 keeps its value and only the
        // static mFk2 is brought up to date each frame.
        flowchart.SetBooleanVariable("fK2", mFk2);
    }

    /// <summary>
    /// Snapshots and then marks the flowchart state before leaving for the List scene. The three
    /// map integers are copied and logged, then each of the 27 flags is read and set true in turn.
    /// </summary>
    public void ChangeSceneS()
    {
        mSyokichi = flowchart.GetIntegerVariable("syokichi");
        Debug.Log("syokichi: " + mSyokichi.ToString());
        mTyukichi = flowchart.GetIntegerVariable("tyukichi");
        Debug.Log("tyukichi: " + mTyukichi.ToString());
        mDaikichi = flowchart.GetIntegerVariable("daikichi");
        Debug.Log("daikichi: " + mDaikichi.ToString());

        // Each flag is read before it is set, so the static receives the old value; swapping the
        // two lines would make every static true. After this block all 27 flowchart flags are
        // true, whatever they were before.
        mFk1 = flowchart.GetBooleanVariable("fK1");
        flowchart.SetBooleanVariable("fK1", true);
        mFk2 = flowchart.GetBooleanVariable("fK2");
        flowchart.SetBooleanVariable("fK2", true);
        mFk3 = flowchart.GetBooleanVariable("fK3");
        flowchart.SetBooleanVariable("fK3", true);
        mFk4 = flowchart.GetBooleanVariable("fK4");
        flowchart.SetBooleanVariable("fK4", true);
        mFk5 = flowchart.GetBooleanVariable("fK5");
        flowchart.SetBooleanVariable("fK5", true);
        mFh1 = flowchart.GetBooleanVariable("fH1");
        flowchart.SetBooleanVariable("fH1", true);
        mFh2 = flowchart.GetBooleanVariable("fH2");
        flowchart.SetBooleanVariable("fH2", true);
        mFh3 = flowchart.GetBooleanVariable("fH3");
        flowchart.SetBooleanVariable("fH3", true);
        mFh4 = flowchart.GetBooleanVariable("fH4");
        flowchart.SetBooleanVariable("fH4", true);
        mFh5 = flowchart.GetBooleanVariable("fH5");
        flowchart.SetBooleanVariable("fH5", true);
        mFh6 = flowchart.GetBooleanVariable("fH6");
        flowchart.SetBooleanVariable("fH6", true);
        mFm1 = flowchart.GetBooleanVariable("fM1");
        flowchart.SetBooleanVariable("fM1", true);
        mFm2 = flowchart.GetBooleanVariable("fM2");
        flowchart.SetBooleanVariable("fM2", true);
        mFm3 = flowchart.GetBooleanVariable("fM3");
        flowchart.SetBooleanVariable("fM3", true);
        mFm4 = flowchart.GetBooleanVariable("fM4");
        flowchart.SetBooleanVariable("fM4", true);
        mFm5 = flowchart.GetBooleanVariable("fM5");
        flowchart.SetBooleanVariable("fM5", true);
        mFm6 = flowchart.GetBooleanVariable("fM6");
        flowchart.SetBooleanVariable("fM6", true);
        mFa1 = flowchart.GetBooleanVariable("fA1");
        flowchart.SetBooleanVariable("fA1", true);
        mFa2 = flowchart.GetBooleanVariable("fA2");
        flowchart.SetBooleanVariable("fA2", true);
        mFa3 = flowchart.GetBooleanVariable("fA3");
        flowchart.SetBooleanVariable("fA3", true);
        mFa4 = flowchart.GetBooleanVariable("fA4");
        flowchart.SetBooleanVariable("fA4", true);
        mFj1 = flowchart.GetBooleanVariable("fJ1");
        flowchart.SetBooleanVariable("fJ1", true);
        mFj2 = flowchart.GetBooleanVariable("fJ2");
        flowchart.SetBooleanVariable("fJ2", true);
        mFj3 = flowchart.GetBooleanVariable("fJ3");
        flowchart.SetBooleanVariable("fJ3", true);
        mFj4 = flowchart.GetBooleanVariable("fJ4");
        flowchart.SetBooleanVariable("fJ4", true);
        mFj5 = flowchart.GetBooleanVariable("fJ5");
        flowchart.SetBooleanVariable("fJ5", true);
        mFj6 = flowchart.GetBooleanVariable("fJ6");
        flowchart.SetBooleanVariable("fJ6", true);

        // Called last so that every static is filled before the scene changes; the name must match
        // a scene included in the build.
        SceneManager.LoadScene("List");   
    }

    /// <summary>
    /// Loads the Wajutsu scene directly, without copying any flowchart state into the statics.
    /// </summary>
    public void ChangeSceneT()
    {
        SceneManager.LoadScene("Wajutsu");
    }

    /// <summary>
    /// Loads the Bukatsu scene directly; like ChangeSceneT, it copies no state.
    /// </summary>
    public void ChangeSceneM()
    {
        SceneManager.LoadScene("Bukatsu");
    }

    /// <summary>
    /// Shows Panel. Neither this nor tuTrialOff checks the current state, so calling either twice
    /// in a row has the same effect as calling it once.
    /// </summary>
    public void tuTrialOn()
    {
        Panel.SetActive(true);
    }

    public void tuTrialOff()
    {
        Panel.SetActive(false);
    }

}
