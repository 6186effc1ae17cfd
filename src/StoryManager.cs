/*
 * Relays story state between a Fungus Flowchart and static fields that survive scene loads. On
 * Start it copies flags K1 to K27 from BtnManager into its own statics and into the flowchart.
 * Every frame, Update copies the three map integers and 27 map flags out of the flowchart, pushes
 * the K statics back into it and reads the 27 check flags _k1 to _k27. Because Update rewrites K1
 * to K27 each frame, the flowchart always sees what the statics hold. Two methods load fixed
 * scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Fungus;


public class StoryManager : MonoBehaviour
{
    //曜日
    public static int Day;

    //入浴
    public static bool Nyama;

    //map位置
    public static int mSyokichi;
    public static int mTyukichi;
    public static int mDaikichi;

    //map移動回数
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

    public static bool fK1;

    //水曜日　ストーリー変数
    public static bool K1;
    public static bool K2;
    public static bool K3;
    public static bool K4;
    public static bool K5;
    public static bool K6;
    public static bool K7;
    public static bool K8;
    public static bool K9;
    public static bool K10;
    public static bool K11;
    public static bool K12;
    public static bool K13;
    public static bool K14;
    public static bool K15;
    public static bool K16;
    public static bool K17;
    public static bool K18;
    public static bool K19;
    public static bool K20;
    public static bool K21;
    public static bool K22;
    public static bool K23;
    public static bool K24;
    public static bool K25;
    public static bool K26;
    public static bool K27;

    //フラグ確認
    public static bool _k1;
    public static bool _k2;
    public static bool _k3;
    public static bool _k4;
    public static bool _k5;
    public static bool _k6;
    public static bool _k7;
    public static bool _k8;
    public static bool _k9;
    public static bool _k10;
    public static bool _k11;
    public static bool _k12;
    public static bool _k13;
    public static bool _k14;
    public static bool _k15;
    public static bool _k16;
    public static bool _k17;
    public static bool _k18;
    public static bool _k19;
    public static bool _k20;
    public static bool _k21;
    public static bool _k22;
    public static bool _k23;
    public static bool _k24;
    public static bool _k25;
    public static bool _k26;
    public static bool _k27;

    /// <summary>
    /// Must be assigned before Start, which uses it immediately; every variable name used below
    /// must exist on it.
    /// </summary>
    public Flowchart flowchart;

    // Start is called before the first frame update
    void Start()
    {
        // Each pair copies one flag from BtnManager and pushes it into the flowchart, so the
        // flowchart begins with the values BtnManager held when this scene started.
        K1 = BtnManager.K1;
        flowchart.SetBooleanVariable("K1", K1);
        K2 = BtnManager.K2;
        flowchart.SetBooleanVariable("K2", K2);
        K3 = BtnManager.K3;
        flowchart.SetBooleanVariable("K3", K3);
        K4 = BtnManager.K4;
        flowchart.SetBooleanVariable("K4", K4);
        K5 = BtnManager.K5;
        flowchart.SetBooleanVariable("K5", K5);
        K6 = BtnManager.K6;
        flowchart.SetBooleanVariable("K6", K6);
        K7 = BtnManager.K7;
        flowchart.SetBooleanVariable("K7", K7);
        K8 = BtnManager.K8;
        flowchart.SetBooleanVariable("K8", K8);
        K9 = BtnManager.K9;
        flowchart.SetBooleanVariable("K9", K9);
        K10 = BtnManager.K10;
        flowchart.SetBooleanVariable("K10", K10);
        K11 = BtnManager.K11;
        flowchart.SetBooleanVariable("K11", K11);
        K12 = BtnManager.K12;
        flowchart.SetBooleanVariable("K12", K12);
        K13 = BtnManager.K13;
        flowchart.SetBooleanVariable("K13", K13);
        K14 = BtnManager.K14;
        flowchart.SetBooleanVariable("K14", K14);
        K15 = BtnManager.K15;
        flowchart.SetBooleanVariable("K15", K15);
        K16 = BtnManager.K16;
        flowchart.SetBooleanVariable("K16", K16);
        K17 = BtnManager.K17;
        flowchart.SetBooleanVariable("K17", K17);
        K18 = BtnManager.K18;
        flowchart.SetBooleanVariable("K18", K18);
        K19 = BtnManager.K19;
        flowchart.SetBooleanVariable("K19", K19);
        K20 = BtnManager.K20;
        flowchart.SetBooleanVariable("K20", K20);
        K21 = BtnManager.K21;
        flowchart.SetBooleanVariable("K21", K21);
        K22 = BtnManager.K22;
        flowchart.SetBooleanVariable("K22", K22);
        K23 = BtnManager.K23;
        flowchart.SetBooleanVariable("K23", K23);
        K24 = BtnManager.K24;
        flowchart.SetBooleanVariable("K24", K24);
        K25 = BtnManager.K25;
        flowchart.SetBooleanVariable("K25", K25);
        K26 = BtnManager.K26;
        flowchart.SetBooleanVariable("K26", K26);
        K27 = BtnManager.K27;
        flowchart.SetBooleanVariable("K27", K27);
    }

    // Update is called once per frame
    void Update()
    {
        //次のマップ受け渡し
        mSyokichi = flowchart.GetIntegerVariable("syokichi");
        mTyukichi = flowchart.GetIntegerVariable("tyukichi");
        mDaikichi = flowchart.GetIntegerVariable("daikichi");

        // Each get is followed by a set of the same value, so the flowchart's map flags are left
        // as they were and only the statics change.
        mFk1 = flowchart.GetBooleanVariable("fK1");
        flowchart.SetBooleanVariable("fK1", mFk1);
        mFk2 = flowchart.GetBooleanVariable("fK2");
        flowchart.SetBooleanVariable("fK2", mFk2);
        mFk3 = flowchart.GetBooleanVariable("fK3");
        flowchart.SetBooleanVariable("fK3", mFk3);
        mFk4 = flowchart.GetBooleanVariable("fK4");
        flowchart.SetBooleanVariable("fK4", mFk4);
        mFk5 = flowchart.GetBooleanVariable("fK5");
        flowchart.SetBooleanVariable("fK5", mFk5);

        mFh1 = flowchart.GetBooleanVariable("fH1");
        flowchart.SetBooleanVariable("fH1", mFh1);
        mFh2 = flowchart.GetBooleanVariable("fH2");
        flowchart.SetBooleanVariable("fH2", mFh2);
        mFh3 = flowchart.GetBooleanVariable("fH3");
        flowchart.SetBooleanVariable("fH3", mFh3);
        mFh4 = flowchart.GetBooleanVariable("fH4");
        flowchart.SetBooleanVariable("fH4", mFh4);
        mFh5 = flowchart.GetBooleanVariable("fH5");
        flowchart.SetBooleanVariable("fH5", mFh5);
        mFh6 = flowchart.GetBooleanVariable("fH6");
        flowchart.SetBooleanVariable("fH6", mFh6);

        mFm1 = flowchart.GetBooleanVariable("fM1");
        flowchart.SetBooleanVariable("fM1", mFm1);
        mFm2 = flowchart.GetBooleanVariable("fM2");
        flowchart.SetBooleanVariable("fM2", mFm2);
        mFm3 = flowchart.GetBooleanVariable("fM3");
        flowchart.SetBooleanVariable("fM3", mFm3);
        mFm4 = flowchart.GetBooleanVariable("fM4");
        flowchart.SetBooleanVariable("fM4", mFm4);
        mFm5 = flowchart.GetBooleanVariable("fM5");
        flowchart.SetBooleanVariable("fM5", mFm5);
        mFm6 = flowchart.GetBooleanVariable("fM6");
        flowchart.SetBooleanVariable("fM6", mFm6);

        mFa1 = flowchart.GetBooleanVariable("fA1");
        flowchart.SetBooleanVariable("fA1", mFa1);
        mFa2 = flowchart.GetBooleanVariable("fA2");
        flowchart.SetBooleanVariable("fA2", mFa2);
        mFa3 = flowchart.GetBooleanVariable("fA3");
        flowchart.SetBooleanVariable("fA3", mFa3);
        mFa4 = flowchart.GetBooleanVariable("fA4");
        flowchart.SetBooleanVariable("fA4", mFa4);

        mFj1 = flowchart.GetBooleanVariable("fJ1");
        flowchart.SetBooleanVariable("fJ1", mFj1);
        mFj2 = flowchart.GetBooleanVariable("fJ2");
        flowchart.SetBooleanVariable("fJ2", mFj2);
        mFj3 = flowchart.GetBooleanVariable("fJ3");
        flowchart.SetBooleanVariable("fJ3", mFj3);
        mFj4 = flowchart.GetBooleanVariable("fJ4");
        flowchart.SetBooleanVariable("fJ4", mFj4);
        mFj5 = flowchart.GetBooleanVariable("fJ5");
        flowchart.SetBooleanVariable("fJ5", mFj5);
        mFj6 = flowchart.GetBooleanVariable("fJ6");
        flowchart.SetBooleanVariable("fJ6", mFj6);

        //水曜日フラグ
        flowchart.SetBooleanVariable("K1", K1);
        flowchart.SetBooleanVariable("K2", K2);
        flowchart.SetBooleanVariable("K3", K3);
        flowchart.SetBooleanVariable("K4", K4);
        flowchart.SetBooleanVariable("K5", K5);
        flowchart.SetBooleanVariable("K6", K6);
        flowchart.SetBooleanVariable("K7", K7);
        flowchart.SetBooleanVariable("K8", K8);
        flowchart.SetBooleanVariable("K9", K9);
        flowchart.SetBooleanVariable("K10", K10);
        flowchart.SetBooleanVariable("K11", K11);
        flowchart.SetBooleanVariable("K12", K12);
        flowchart.SetBooleanVariable("K13", K13);
        flowchart.SetBooleanVariable("K14", K14);
        flowchart.SetBooleanVariable("K15", K15);
        flowchart.SetBooleanVariable("K16", K16);
        flowchart.SetBooleanVariable("K17", K17);
        flowchart.SetBooleanVariable("K18", K18);
        flowchart.SetBooleanVariable("K19", K19);
        flowchart.SetBooleanVariable("K20", K20);
        flowchart.SetBooleanVariable("K21", K21);
        flowchart.SetBooleanVariable("K22", K22);
        flowchart.SetBooleanVariable("K23", K23);
        flowchart.SetBooleanVariable("K24", K24);
        flowchart.SetBooleanVariable("K25", K25);
        flowchart.SetBooleanVariable("K26", K26);
        flowchart.SetBooleanVariable("K27", K27);

        // Unlike K1 to K27, these flow only from the flowchart to the statics, so changes the
        // flowchart makes to them persist and are visible to other scripts after this frame.
        _k1 = flowchart.GetBooleanVariable("_k1");
        _k2 = flowchart.GetBooleanVariable("_k2");
        _k3 = flowchart.GetBooleanVariable("_k3");
        _k4 = flowchart.GetBooleanVariable("_k4");
        _k5 = flowchart.GetBooleanVariable("_k5");
        _k6 = flowchart.GetBooleanVariable("_k6");
        _k7 = flowchart.GetBooleanVariable("_k7");
        _k8 = flowchart.GetBooleanVariable("_k8");
        _k9 = flowchart.GetBooleanVariable("_k9");
        _k10 = flowchart.GetBooleanVariable("_k10");
        _k11 = flowchart.GetBooleanVariable("_k11");
        _k12 = flowchart.GetBooleanVariable("_k12");
        _k13 = flowchart.GetBooleanVariable("_k13");
        _k14 = flowchart.GetBooleanVariable("_k14");
        _k15 = flowchart.GetBooleanVariable("_k15");
        _k16 = flowchart.GetBooleanVariable("_k16");
        _k17 = flowchart.GetBooleanVariable("_k17");
        _k18 = flowchart.GetBooleanVariable("_k18");
        _k19 = flowchart.GetBooleanVariable("_k19");
        _k20 = flowchart.GetBooleanVariable("_k20");
        _k21 = flowchart.GetBooleanVariable("_k21");
        _k22 = flowchart.GetBooleanVariable("_k22");
        _k23 = flowchart.GetBooleanVariable("_k23");
        _k24 = flowchart.GetBooleanVariable("_k24");
        _k25 = flowchart.GetBooleanVariable("_k25");
        _k26 = flowchart.GetBooleanVariable("_k26");
        _k27 = flowchart.GetBooleanVariable("_k27");
    }

    /// <summary>
    /// Loads the List scene with no extra copying; the statics already hold the values from the
    /// last Update.
    /// </summary>
    public void ChangeSceneKowai()
    {
        SceneManager.LoadScene("List");
    }

    //目標確認後
    public void sStart()
    {
        // Goes straight to the Bukatsu _D1 scene; the K and map values carry over because they are
        // held in static fields.
        SceneManager.LoadScene("Bukatsu _D1");
    }

    public void sWitch()
    {
    }
}
