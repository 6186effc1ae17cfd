/*
 * Shows an item panel that mirrors Fungus flowchart variables. ItemOn activates Panel_item and
 * calls ItemReference, which copies three integer counters into text fields. It then reveals
 * animal names through a cascade of five flags. For each of the twenty-seven listed GameObjects,
 * it enables or disables that object's Button from a matching boolean flowchart flag. Every value
 * read is also kept in a public static field, which each refresh overwrites, while ItemOff only
 * hides the panel again.
 */
using Fungus;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GuideManager : MonoBehaviour
{
    /// <summary>
    /// Last counter values read by ItemReference; they stay 0 until the first refresh.
    /// </summary>
    public static int Syokichi;
    public static int Tyukichi;
    public static int Daikichi;

    public static bool _Butterfly;
    public static bool _Rabbit;
    public static bool _Hawk;
    public static bool _Wolf;
    public static bool _Tiger;
    /// <summary>
    /// Filled from the flowchart variables Butterfly, rabbit, hawk, wolf and tiger on every
    /// refresh.
    /// </summary>
    public static bool Butterfly;
    public static bool rabbit;
    public static bool hawk;
    public static bool wolf;
    public static bool tiger;

    /// <summary>
    /// Container toggled by Start, ItemOn and ItemOff; it must be assigned in the Inspector or
    /// those calls throw.
    /// </summary>
    [SerializeField] GameObject Panel_item;
    /// <summary>
    /// Targets for the three counter values, written as plain integers.
    /// </summary>
    [SerializeField] TextMeshProUGUI 少吉va;
    [SerializeField] TextMeshProUGUI 中吉va;
    [SerializeField] TextMeshProUGUI 大吉va;
    /// <summary>
    /// One label per animal name; ItemReference only writes these and never clears them.
    /// </summary>
    [SerializeField] TextMeshProUGUI 蝶;
    [SerializeField] TextMeshProUGUI 兎;
    [SerializeField] TextMeshProUGUI 鷹;
    [SerializeField] TextMeshProUGUI 狼;
    [SerializeField] TextMeshProUGUI 虎;

    /// <summary>
    /// Each object here must carry a Button component; ItemReference switches its interactable
    /// state from one flowchart flag.
    /// </summary>
    public GameObject クソ壱;
    public GameObject クソ弐;
    public GameObject クソ参;
    public GameObject クソ肆;
    public GameObject クソ伍;
    public GameObject ヒトコワ松壱;
    public GameObject ヒトコワ松弐;
    public GameObject ヒトコワ竹壱;
    public GameObject ヒトコワ竹弐;
    public GameObject ヒトコワ梅壱;
    public GameObject ヒトコワ梅弐;
    public GameObject 不思議松壱;
    public GameObject 不思議松弐;
    public GameObject 不思議竹壱;
    public GameObject 不思議竹弐;
    public GameObject 不思議梅壱;
    public GameObject 不思議梅弐;
    public GameObject 洋松壱;
    public GameObject 洋竹弐;
    public GameObject 洋梅壱;
    public GameObject 洋梅弐;
    public GameObject 和松壱;
    public GameObject 和松弐;
    public GameObject 和竹壱;
    public GameObject 和竹弐;
    public GameObject 和梅壱;
    public GameObject 和梅弐;

    /// <summary>
    /// Last value read for each flag fK1 to fK5, fH1 to fH6, fM1 to fM6, fA1 to fA4 and fJ1 to fJ6,
    /// matching the button objects above in the same order.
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
    public static int mTest;

    public Flowchart flowchart;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden at scene start so the panel appears only after ItemOn is called.
        Panel_item.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Activation comes before the refresh, so the contents are current whenever the panel opens.
    /// </summary>
    public void ItemOn()
    {
        Panel_item.SetActive(true);
        ItemReference();
    }

    public void ItemOff()
    {
        Panel_item.SetActive(false);
    }

    /// <summary>
    /// Rereads every variable from the flowchart on each call; the only state it keeps between
    /// calls is the static fields.
    /// </summary>
    public void ItemReference()
    {
        // The counters pass straight through to text, so a flowchart value of 3 appears as the
        // text 3.
        Syokichi = flowchart.GetIntegerVariable("syokichi");
        Tyukichi = flowchart.GetIntegerVariable("tyukichi");
        Daikichi = flowchart.GetIntegerVariable("daikichi");
        少吉va.text = Syokichi.ToString();
        中吉va.text = Tyukichi.ToString();
        大吉va.text = Daikichi.ToString();

        Butterfly = flowchart.GetBooleanVariable("Butterfly");
        rabbit = flowchart.GetBooleanVariable("rabbit");
        hawk = flowchart.GetBooleanVariable("hawk");
        wolf = flowchart.GetBooleanVariable("wolf");
        tiger = flowchart.GetBooleanVariable("tiger");
 
        // Each flag reveals its own name and every earlier one, so a true tiger alone shows all
        // five. A false flag writes nothing, so a label keeps whatever text it already had.
        if (Butterfly){
          蝶.text = "蝶";
        }
        if (rabbit){
          蝶.text = "蝶";
          兎.text = "兎";
        }
        if (hawk){
          蝶.text = "蝶";
          兎.text = "兎";
          鷹.text = "鷹";
        }
        if (wolf){
          蝶.text = "蝶";
          兎.text = "兎";
          鷹.text = "鷹";
          狼.text = "狼";
        }
        if (tiger){
          蝶.text = "蝶";
          兎.text = "兎";
          鷹.text = "鷹";
          狼.text = "狼";
          虎.text = "虎";
        }

        //クソ

        mFk1 = flowchart.GetBooleanVariable("fK1");
        // If クソ壱 has no Button, btn1 is null and setting interactable throws, which stops the
        // remaining blocks of this refresh; the same holds for every block below.
        Button btn1 = クソ壱.GetComponent<Button> ();
        // Every block follows one rule: a true flag makes the button clickable and a false one
        // greys it out. The five クソ objects pair with fK1 to fK5 in order.
        if (mFk1) {
            // Prints the flag to the console only when it is true.
            Debug.Log(mFk1);
            btn1.interactable = true;
        } else {
                btn1.interactable = false;
        }

        mFk2 = flowchart.GetBooleanVariable("fK2");
        Button btn2 = クソ弐.GetComponent<Button> ();
        if (mFk2) {
            btn2.interactable = true;
        } else {
                btn2.interactable = false;
        }

        mFk3 = flowchart.GetBooleanVariable("fK3");
        Button btn3 = クソ参.GetComponent<Button> ();
        if (mFk3) {
            btn3.interactable = true;
        } else {
                btn3.interactable = false;
        }

        mFk4 = flowchart.GetBooleanVariable("fK4");
        Button btn4 = クソ肆.GetComponent<Button> ();
        if (mFk4) {
            btn4.interactable = true;
        } else {
                btn4.interactable = false;
        }

        mFk5 = flowchart.GetBooleanVariable("fK5");
        Button btn5 = クソ伍.GetComponent<Button> ();
        if (mFk5) {
            btn5.interactable = true;
        } else {
                btn5.interactable = false;
        }

        //ヒトコワ

        mFh1 = flowchart.GetBooleanVariable("fH1");
        // The ヒトコワ objects pair with fH1 to fH6 in the order 松壱, 松弐, 竹壱, 竹弐, 梅壱, 梅弐.
        Button btn6 = ヒトコワ松壱.GetComponent<Button> ();
        if (mFh1) {
            btn6.interactable = true;
        } else {
                btn6.interactable = false;
        }

        mFh2 = flowchart.GetBooleanVariable("fH2");
        // Writes back the value just read, so the flowchart variable keeps the same value. The
        // same read-then-write pair appears for most flags below.
        flowchart.SetBooleanVariable("fH2",mFh2);
        Button btn7 = ヒトコワ松弐.GetComponent<Button> ();
        if (mFh2) {
            btn7.interactable = true;
        } else {
                btn7.interactable = false;
        }

        mFh3 = flowchart.GetBooleanVariable("fH3");
        Button btn8 = ヒトコワ竹壱.GetComponent<Button> ();
        if (mFh3) {
            btn8.interactable = true;
        } else {
                btn8.interactable = false;
        }

        mFh4 = flowchart.GetBooleanVariable("fH4");
        flowchart.SetBooleanVariable("fH4",mFh4);
        Button btn9 = ヒトコワ竹弐.GetComponent<Button> ();
        if (mFh4) {
            btn9.interactable = true;
        } else {
                btn9.interactable = false;
        }

        mFh5 = flowchart.GetBooleanVariable("fH5");
        flowchart.SetBooleanVariable("fH5",mFh5);
        Button btn10 = ヒトコワ梅壱.GetComponent<Button> ();
        if (mFh5) {
            btn10.interactable = true;
        } else {
                btn10.interactable = false;
        }

        mFh6 = flowchart.GetBooleanVariable("fH6");
        flowchart.SetBooleanVariable("fH6",mFh6);
        Button btn11 = ヒトコワ梅弐.GetComponent<Button> ();
        if (mFh6) {
            btn11.interactable = true;
        } else {
                btn11.interactable = false;
        }

        //不思議

        mFm1 = flowchart.GetBooleanVariable("fM1");
        // The 不思議 objects pair with fM1 to fM6 in the same 松壱, 松弐, 竹壱, 竹弐, 梅壱, 梅弐 order.
        flowchart.SetBooleanVariable("fM1",mFm1);
        Button btn12 = 不思議松壱.GetComponent<Button> ();
        if (mFm1) {
            btn12.interactable = true;
        } else {
                btn12.interactable = false;
        }

        mFm2 = flowchart.GetBooleanVariable("fM2");
        flowchart.SetBooleanVariable("fM2",mFm2);
        Button btn13 = 不思議松弐.GetComponent<Button> ();
        if (mFm2) {
            btn13.interactable = true;
        } else {
                btn13.interactable = false;
        }

        mFm3 = flowchart.GetBooleanVariable("fM3");
        flowchart.SetBooleanVariable("fM3",mFm3);
        Button btn14 = 不思議竹壱.GetComponent<Button> ();
        if (mFm3) {
            btn14.interactable = true;
        } else {
                btn14.interactable = false;
        }

        mFm4 = flowchart.GetBooleanVariable("fM4");
        flowchart.SetBooleanVariable("fM4",mFm4);
        Button btn15 = 不思議竹弐.GetComponent<Button> ();
        if (mFm4) {
            btn15.interactable = true;
        } else {
                btn15.interactable = false;
        }

        mFm5 = flowchart.GetBooleanVariable("fM5");
        flowchart.SetBooleanVariable("fM5",mFm5);
        Button btn16 = 不思議梅壱.GetComponent<Button> ();
        if (mFm5) {
            btn16.interactable = true;
        } else {
                btn16.interactable = false;
        }

        mFm6 = flowchart.GetBooleanVariable("fM6");
        flowchart.SetBooleanVariable("fM6",mFm6);
        Button btn17 = 不思議梅弐.GetComponent<Button> ();
        if (mFm6) {
            btn17.interactable = true;
        } else {
                btn17.interactable = false;
        }

        //wayou

        mFa1 = flowchart.GetBooleanVariable("fA1");
        flowchart.SetBooleanVariable("fA1",mFa1);
        // The four 洋 objects pair with fA1 to fA4 as 洋松壱, 洋竹弐, 洋梅壱 and 洋梅弐.
        Button btn18 = 洋松壱.GetComponent<Button> ();
        if (mFa1) {
            btn18.interactable = true;
        } else {
                btn18.interactable = false;
        }

        mFa2 = flowchart.GetBooleanVariable("fA2");
        flowchart.SetBooleanVariable("fA2",mFa2);
        Button btn19 = 洋竹弐.GetComponent<Button> ();
        if (mFa2) {
            btn19.interactable = true;
        } else {
                btn19.interactable = false;
        }

        mFa3 = flowchart.GetBooleanVariable("fA3");
        flowchart.SetBooleanVariable("fA3",mFa3);
        Button btn20 = 洋梅壱.GetComponent<Button> ();
        if (mFa3) {
            btn20.interactable = true;
        } else {
                btn20.interactable = false;
        }

        mFa4 = flowchart.GetBooleanVariable("fA4");
        flowchart.SetBooleanVariable("fA4",mFa4);
        Button btn21 = 洋梅弐.GetComponent<Button> ();
        if (mFa4) {
            btn21.interactable = true;
        } else {
                btn21.interactable = false;
        }
        
        mFj1 = flowchart.GetBooleanVariable("fJ1");
        flowchart.SetBooleanVariable("fJ1",mFj1);
        // The 和 objects pair with fJ1 to fJ6 in the 松壱, 松弐, 竹壱, 竹弐, 梅壱, 梅弐 order.
        Button btn22 = 和松壱.GetComponent<Button> ();
        if (mFj1) {
            btn22.interactable = true;
        } else {
                btn22.interactable = false;
        }

        mFj2 = flowchart.GetBooleanVariable("fJ2");
        flowchart.SetBooleanVariable("fJ2",mFj2);
        Button btn23 = 和松弐.GetComponent<Button> ();
        if (mFj2) {
            btn23.interactable = true;
        } else {
                btn23.interactable = false;
        }

        mFj3 = flowchart.GetBooleanVariable("fJ3");

        flowchart.SetBooleanVariable("fJ3",mFj3);
        Button btn24 = 和竹壱.GetComponent<Button> ();
        if (mFj3) {
            btn24.interactable = true;
        } else {
                btn24.interactable = false;
        }

        mFj4 = flowchart.GetBooleanVariable("fJ4");
        flowchart.SetBooleanVariable("fJ4",mFj4);
        Button btn25 = 和竹弐.GetComponent<Button> ();
        if (mFj4) {
            btn25.interactable = true;
        } else {
                btn25.interactable = false;
        }

        mFj5 = flowchart.GetBooleanVariable("fJ5");
        flowchart.SetBooleanVariable("fJ5",mFj5);
        Button btn26 = 和梅壱.GetComponent<Button> ();
        if (mFj5) {
            btn26.interactable = true;
        } else {
                btn26.interactable = false;
        }
        
        mFj6 = flowchart.GetBooleanVariable("fJ6");
        flowchart.SetBooleanVariable("fJ6",mFj6);
        // Last of the twenty-seven buttons. If every GameObject has its Button, the refresh ends
        // with each button's state matching its flag.
        Button btn27 = 和梅弐.GetComponent<Button> ();
        if (mFj6) {
            btn27.interactable = true;
        } else {
                btn27.interactable = false;
        }   
    }
}
