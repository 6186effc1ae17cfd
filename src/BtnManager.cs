/*
 * Runs a card-picking screen that is driven by a Fungus Flowchart. On start it copies unlock, pick
 * and block flags from StoryManager into static fields, enables each card Button from its unlock
 * flag, and hides every 使用済みスタンプ object and the guide Panel. Each frame Update reads the three
 * counters, the five level flags, Nyama and the 27 UsedK flags from the flowchart and shows them
 * through TextMeshPro labels and stamps. A click goes through OnButtonClicked, which accepts a
 * card only when its level flag is set and it is neither used nor blocked, writes the matching K
 * variable back to the flowchart, destroys the card and calls FadeSet. FadeSet locks the buttons,
 * fades the CanvasGroup after one second and loads one of two scenes after five, chosen by Nyama.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Fungus;
using Cysharp.Threading.Tasks;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs an AudioSource on the same GameObject: Start plays it and reads it without a null check,
/// and a successful pick plays ClickSound through it. The public static fields belong to the class,
/// not to the instance, so other scripts can read them as BtnManager members.
/// </summary>
public class BtnManager : MonoBehaviour
{
    /// <summary>
    /// Holds the game state this screen reads and writes. Counters, level flags, UsedK flags and
    /// Nyama are read by variable name, and Bukatsu and K1–K27 are written. The string keys must
    /// match the flowchart's variable names as written.
    /// </summary>
    public Flowchart flowchart;

    /// <summary>
    /// Group whose alpha Fade drives from 1 to 0, starting one second after a card is picked.
    /// </summary>
    public CanvasGroup canvasGroup;

    /// <summary>
    /// Seconds a Fade run takes. Fade divides each frame's time by this value, so 2.0 halves the
    /// step per frame and doubles the length of the fade.
    /// </summary>
    public float fadeDuration = 1.0f;

    /// <summary>
    /// Each button here gets a click listener in Start, and FadeSet makes all of them
    /// non-interactable. OnButtonClicked matches on each button's GameObject name, so a button
    /// whose name matches no card string does nothing when clicked.
    /// </summary>
    public Button[] buttons;

    /// <summary>
    /// Cached in Start from this GameObject and used for the click sound on a successful pick.
    /// </summary>
    private AudioSource audioSource;

    /// <summary>
    /// Played with PlayOneShot, so it sounds over the AudioSource's own clip without stopping it.
    /// </summary>
    public AudioClip ClickSound;
    public AudioClip BGM;

    /// <summary>
    /// Counter values read from the flowchart variables syokichi, tyukichi and daikichi. They are
    /// shown as text in 少吉va, 中吉va and 大吉va in Start and again on every frame.
    /// </summary>
    public static int Syokichi;
    public static int Tyukichi;
    public static int Daikichi;
    public static int syokichi;
    public static int tyukichi;
    public static int daikichi;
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
    /// Unlock flags copied once from StoryManager in Start. Each one decides whether its card
    /// Button is interactable, in card order: Fk1–Fk5 for the クソ cards, Fh1–Fh6 for ヒトコワ, Fm1–Fm6
    /// for 不思議, Fa1–Fa4 for 洋 and Fj1–Fj6 for 和.
    /// </summary>
    public static bool rFk1;
    public static bool rFk2;
    public static bool rFk3;
    public static bool rFk4;
    public static bool rFk5;
    public static bool rFh1;
    public static bool rFh2;
    public static bool rFh3;
    public static bool rFh4;
    public static bool rFh5;
    public static bool rFh6;
    public static bool rFm1;
    public static bool rFm2;
    public static bool rFm3;
    public static bool rFm4;
    public static bool rFm5;
    public static bool rFm6;
    public static bool rFa1;
    public static bool rFa2;
    public static bool rFa3;
    public static bool rFa4;
    public static bool rFj1;
    public static bool rFj2;
    public static bool rFj3;
    public static bool rFj4;
    public static bool rFj5;
    public static bool rFj6;
    /// <summary>
    /// Copies of the flowchart variables UsedK1–UsedK27, read in Update and again at the top of
    /// OnButtonClicked. A true value shows the matching 使用済みスタンプ object and stops that card from
    /// being picked.
    /// </summary>
    public static bool UsedK1;
    public static bool UsedK2;
    public static bool UsedK3;
    public static bool UsedK4;
    public static bool UsedK5;
    public static bool UsedK6;
    public static bool UsedK7;
    public static bool UsedK8;
    public static bool UsedK9;
    public static bool UsedK10;
    public static bool UsedK11;
    public static bool UsedK12;
    public static bool UsedK13;
    public static bool UsedK14;
    public static bool UsedK15;
    public static bool UsedK16;
    public static bool UsedK17;
    public static bool UsedK18;
    public static bool UsedK19;
    public static bool UsedK20;
    public static bool UsedK21;
    public static bool UsedK22;
    public static bool UsedK23;
    public static bool UsedK24;
    public static bool UsedK25;
    public static bool UsedK26;
    public static bool UsedK27;
    public static bool _Butterfly;
    public static bool _Rabbit;
    public static bool _Hawk;
    public static bool _Wolf;
    public static bool _Tiger;
    /// <summary>
    /// Level flags read from the flowchart. Update uses them to fill the level labels, and
    /// OnButtonClicked uses them to gate the cards: Butterfly for クソ, wolf for 松, hawk for 竹 and
    /// rabbit for 梅.
    /// </summary>
    public static bool Butterfly;
    public static bool rabbit;
    public static bool hawk;
    public static bool wolf;
    public static bool tiger;
    /// <summary>
    /// Read from the flowchart each frame. ChangeSceneBukatsu checks it when its wait ends to
    /// choose which scene to load.
    /// </summary>
    public static bool Nyama;
    public static bool mBukatsu;
    /// <summary>
    /// Copied from VariableManager.mBukatsu in Start and written to the flowchart's Bukatsu
    /// variable.
    /// </summary>
    public static bool rBukatsu;
    /// <summary>
    /// Pick flags, one per card, in the same order as UsedK. Start seeds them from StoryManager.
    /// OnButtonClicked sets the chosen one to true and writes it to the flowchart variable of the
    /// same name.
    /// </summary>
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
    /// <summary>
    /// Block flags copied from StoryManager in Start. While one is true its card cannot be picked,
    /// even if its level flag is on and its UsedK flag is false. The click then plays no sound,
    /// sets nothing and starts no fade.
    /// </summary>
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
    /// Text shown while Panel is active. The OnMouseOver methods set it and OnMouseExit empties it.
    /// </summary>
    [SerializeField] private TextMeshProUGUI Guide;
    /// <summary>
    /// Counter labels, written once in Start and then on every frame in Update.
    /// </summary>
    [SerializeField] private TextMeshProUGUI 少吉va;
    [SerializeField] private TextMeshProUGUI 中吉va;
    [SerializeField] private TextMeshProUGUI 大吉va;
    /// <summary>
    /// Level labels filled by Update. They are only ever given text here, so once a label is filled
    /// it stays filled while this component runs.
    /// </summary>
    [SerializeField] private TextMeshProUGUI 蝶;
    [SerializeField] private TextMeshProUGUI 兎;
    [SerializeField] private TextMeshProUGUI 鷹;
    [SerializeField] private TextMeshProUGUI 狼;
    [SerializeField] private TextMeshProUGUI 虎;
    /// <summary>
    /// Stamp objects, hidden in Start and shown by Update when the matching UsedK flag is true. The
    /// mapping is: K1–K5 follow UsedK1–5, H1–H6 follow UsedK6–11, M1–M6 follow UsedK12–17, A1–A4
    /// follow UsedK18–21 and J1–J6 follow UsedK22–27.
    /// </summary>
    [SerializeField] private GameObject 使用済みスタンプK1;
    [SerializeField] private GameObject 使用済みスタンプK2;
    [SerializeField] private GameObject 使用済みスタンプK3;
    [SerializeField] private GameObject 使用済みスタンプK4;
    [SerializeField] private GameObject 使用済みスタンプK5;
    [SerializeField] private GameObject 使用済みスタンプH1;
    [SerializeField] private GameObject 使用済みスタンプH2;
    [SerializeField] private GameObject 使用済みスタンプH3;
    [SerializeField] private GameObject 使用済みスタンプH4;
    [SerializeField] private GameObject 使用済みスタンプH5;
    [SerializeField] private GameObject 使用済みスタンプH6;
    [SerializeField] private GameObject 使用済みスタンプM1;
    [SerializeField] private GameObject 使用済みスタンプM2;
    [SerializeField] private GameObject 使用済みスタンプM3;
    [SerializeField] private GameObject 使用済みスタンプM4;
    [SerializeField] private GameObject 使用済みスタンプM5;
    [SerializeField] private GameObject 使用済みスタンプM6;
    [SerializeField] private GameObject 使用済みスタンプA1;
    [SerializeField] private GameObject 使用済みスタンプA2;
    [SerializeField] private GameObject 使用済みスタンプA3;
    [SerializeField] private GameObject 使用済みスタンプA4;
    [SerializeField] private GameObject 使用済みスタンプJ1;
    [SerializeField] private GameObject 使用済みスタンプJ2;
    [SerializeField] private GameObject 使用済みスタンプJ3;
    [SerializeField] private GameObject 使用済みスタンプJ4;
    [SerializeField] private GameObject 使用済みスタンプJ5;
    [SerializeField] private GameObject 使用済みスタンプJ6;
    /// <summary>
    /// Hover panel. It is hidden at the end of Start, shown by every OnMouseOver method and hidden
    /// by OnMouseExit.
    /// </summary>
    public GameObject Panel;
    /// <summary>
    /// The 27 card objects. Start reads a Button from each without a null check, so each of them
    /// must carry a Button component. OnButtonClicked destroys the one that is picked.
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
    /// Steps run in a fixed order: hide the stamps, wire the clicks, write Bukatsu, show the
    /// counters, copy unlock flags and set card interactability, hide Panel, then copy pick and
    /// block flags. Start runs before the first Update, so a stamp hidden here comes back on that
    /// first frame if its UsedK flag is already true.
    /// </summary>
    void Start()
    {
        audioSource = GetComponent<AudioSource>();

        // Starts the clip assigned to the AudioSource in the scene; the same component is already
        // cached in audioSource on the line above.
        GetComponent<AudioSource>().Play();

        // All 27 stamps start hidden; Update turns on only those whose UsedK flag is true.
        使用済みスタンプK1.gameObject.SetActive(false);
        使用済みスタンプK2.gameObject.SetActive(false);
        使用済みスタンプK3.gameObject.SetActive(false);
        使用済みスタンプK4.gameObject.SetActive(false);
        使用済みスタンプK5.gameObject.SetActive(false);
        使用済みスタンプH1.gameObject.SetActive(false);
        使用済みスタンプH2.gameObject.SetActive(false);
        使用済みスタンプH3.gameObject.SetActive(false);
        使用済みスタンプH4.gameObject.SetActive(false);
        使用済みスタンプH5.gameObject.SetActive(false);
        使用済みスタンプH6.gameObject.SetActive(false);
        使用済みスタンプM1.gameObject.SetActive(false);
        使用済みスタンプM2.gameObject.SetActive(false);
        使用済みスタンプM3.gameObject.SetActive(false);
        使用済みスタンプM4.gameObject.SetActive(false);
        使用済みスタンプM5.gameObject.SetActive(false);
        使用済みスタンプM6.gameObject.SetActive(false);
        使用済みスタンプA1.gameObject.SetActive(false);
        使用済みスタンプA2.gameObject.SetActive(false);
        使用済みスタンプA3.gameObject.SetActive(false);
        使用済みスタンプA4.gameObject.SetActive(false);
        使用済みスタンプJ1.gameObject.SetActive(false);
        使用済みスタンプJ2.gameObject.SetActive(false);
        使用済みスタンプJ3.gameObject.SetActive(false);
        使用済みスタンプJ4.gameObject.SetActive(false);
        使用済みスタンプJ5.gameObject.SetActive(false);
        使用済みスタンプJ6.gameObject.SetActive(false);

        // The name is read once here and kept in a local for each button, so each listener passes
        // a fixed string. OnButtonClicked compares against the name the button had at Start, and
        // renaming the object later does not change what it matches.
        foreach (Button btn in buttons)
        {
            string buttonName = btn.name;
            btn.onClick.AddListener(() => OnButtonClicked(buttonName));
        }
        // Copies the value from VariableManager so that the flowchart's Bukatsu variable matches
        // it on this screen.
        rBukatsu = VariableManager.mBukatsu;
        flowchart.SetBooleanVariable("Bukatsu", rBukatsu);

        // Fills the counter labels at startup from the flowchart; Update repeats the same reads
        // every frame.
        Syokichi = flowchart.GetIntegerVariable("syokichi");
        Tyukichi = flowchart.GetIntegerVariable("tyukichi");
        Daikichi = flowchart.GetIntegerVariable("daikichi");
        少吉va.text = Syokichi.ToString();
        中吉va.text = Tyukichi.ToString();
        大吉va.text = Daikichi.ToString();

        // The unlock flags are copied only here, so a change in StoryManager after Start does not
        // reach the cards' interactability.
        rFk1 = StoryManager.mFk1;
        rFk2 = StoryManager.mFk2;
        rFk3 = StoryManager.mFk3;
        rFk4 = StoryManager.mFk4;
        rFk5 = StoryManager.mFk5;
        rFh1 = StoryManager.mFh1;
        rFh2 = StoryManager.mFh2;
        rFh3 = StoryManager.mFh3;
        rFh4 = StoryManager.mFh4;
        rFh5 = StoryManager.mFh5;
        rFh6 = StoryManager.mFh6;
        rFm1 = StoryManager.mFm1;
        rFm2 = StoryManager.mFm2;
        rFm3 = StoryManager.mFm3;
        rFm4 = StoryManager.mFm4;
        rFm5 = StoryManager.mFm5;
        rFm6 = StoryManager.mFm6;
        rFa1 = StoryManager.mFa1;
        rFa2 = StoryManager.mFa2;
        rFa3 = StoryManager.mFa3;
        rFa4 = StoryManager.mFa4;
        rFj1 = StoryManager.mFj1;
        rFj2 = StoryManager.mFj2;
        rFj3 = StoryManager.mFj3;
        rFj4 = StoryManager.mFj4;
        rFj5 = StoryManager.mFj5;
        rFj6 = StoryManager.mFj6;

        // Each card is interactable exactly when its unlock flag is true. For example, rFk1 false
        // leaves クソ壱 non-interactable, so it cannot be clicked and OnButtonClicked never sees its
        // name. The same pattern repeats for all 27 cards, in the same order as the rF fields.
        Button button = クソ壱.GetComponent<Button>();
        if (rFk1 == true)
        {
            button.interactable = true;
        }
        else
        {
            button.interactable = false;
        }

        Button button1 = クソ弐.GetComponent<Button>();
        if (rFk2 == true)
        {
            button1.interactable = true;
        }
        else
        {
            button1.interactable = false;
        }

        Button button2 = クソ参.GetComponent<Button>();
        if (rFk3 == true)
        {
            button2.interactable = true;
        }
        else
        {
            button2.interactable = false;
        }

        Button button3 = クソ肆.GetComponent<Button>();
        if(rFk4 == true)
        {
            button3.interactable = true;
        }
        else
        {
            button3.interactable = false;
        }

        Button button4 = クソ伍.GetComponent<Button>();
        if (rFk5 == true)
        {
            button4.interactable = true;
        }
        else
        {
            button4.interactable = false;
        }

        // From here the ヒトコワ cards use rFh1–rFh6, then 不思議 uses rFm1–rFm6, 洋 uses rFa1–rFa4 and 和
        // uses rFj1–rFj6.
        Button button5 = ヒトコワ松壱.GetComponent<Button>();
        if (rFh1 == true)
        {
            button5.interactable = true;
        }
        else
        {
            button5.interactable = false;
        }

        Button button6 = ヒトコワ松弐.GetComponent<Button>();
        if (rFh2 == true)
        {
            button6.interactable = true;
        }
        else
        {
            button6.interactable = false;
        }

        Button button7 = ヒトコワ竹壱.GetComponent<Button>();
        if (rFh3 == true)
        {
            button7.interactable = true;
        }
        else
        {
            button7.interactable = false;
        }

        Button button8 = ヒトコワ竹弐.GetComponent<Button>();
        if (rFh4 == true)
        {
            button8.interactable = true;
        }
        else
        {
            button8.interactable = false;
        }

        Button button9 = ヒトコワ梅壱.GetComponent<Button>();
        if (rFh5 == true)
        {
            button9.interactable = true;
        }
        else
        {
            button9.interactable = false;
        }

        Button button10 = ヒトコワ梅弐.GetComponent<Button>();
        if (rFh6 == true)
        {
            button10.interactable = true;
        }
        else
        {
            button10.interactable = false;
        }

        Button button11 = 不思議松壱.GetComponent<Button>();
        if (rFm1 == true)
        {
            button11.interactable = true;
        }
        else
        {
            button11.interactable = false;
        }

        Button button12 = 不思議松弐.GetComponent<Button>();
        if (rFm2 == true)
        {
            button12.interactable = true;
        }
        else
        {
            button12.interactable = false;
        }

        Button button13 = 不思議竹壱.GetComponent<Button>();
        if (rFm3 == true)
        {
            button13.interactable = true;
        }
        else
        {
            button13.interactable = false;
        }

        Button button14 = 不思議竹弐.GetComponent<Button>();
        if (rFm4 == true)
        {
            button14.interactable = true;
        }
        else
        {
            button14.interactable = false;
        }

        Button button15 = 不思議梅壱.GetComponent<Button>();
        if (rFm5 == true)
        {
            button15.interactable = true;
        }
        else
        {
            button15.interactable = false;
        }

        Button button16 = 不思議梅弐.GetComponent<Button>();
        if (rFm6 == true)
        {
            button16.interactable = true;
        }
        else
        {
            button16.interactable = false;
        }

        Button button17 = 洋松壱.GetComponent<Button>();
        if (rFa1 == true)
        {
            button17.interactable = true;
        }
        else
        {
            button17.interactable = false;
        }

        Button button18 = 洋竹弐.GetComponent<Button>();
        if (rFa2 == true)
        {
            button18.interactable = true;
        }
        else
        {
            button18.interactable = false;
        }

        Button button19 = 洋梅壱.GetComponent<Button>();
        if (rFa3 == true)
        {
            button19.interactable = true;
        }
        else
        {
            button19.interactable = false;
        }

        Button button20 = 洋梅弐.GetComponent<Button>();
        if (rFa4 == true)
        {
            button20.interactable = true;
        }
        else
        {
            button20.interactable = false;
        }

        Button button21 = 和松壱.GetComponent<Button>();
        if (rFj1 == true)
        {
            button21.interactable = true;
        }
        else
        {
            button21.interactable = false;
        }

        Button button22 = 和松弐.GetComponent<Button>();
        if (rFj2 == true)
        {
            button22.interactable = true;
        }
        else
        {
            button22.interactable = false;
        }

        Button button23 = 和竹壱.GetComponent<Button>();
        if (rFj3 == true)
        {
            button23.interactable = true;
        }
        else
        {
            button23.interactable = false;
        }

        Button button24 = 和竹弐.GetComponent<Button>();
        if (rFj4 == true)
        {
            button24.interactable = true;
        }
        else
        {
            button24.interactable = false;
        }

        Button button25 = 和梅壱.GetComponent<Button>();
        if (rFj5 == true)
        {
            button25.interactable = true;
        }
        else
        {
            button25.interactable = false;
        }

        Button button26 = 和梅弐.GetComponent<Button>();
        if (rFj6 == true)
        {
            button26.interactable = true;
        }
        else
        {
            button26.interactable = false;
        }

        // Panel starts hidden and appears only through the hover methods.
        Panel.gameObject.SetActive(false);

        // Pick and block flags are copied last. OnButtonClicked later reads the _k copies to
        // decide whether a click counts.
        K1 = StoryManager.K1;
        K2 = StoryManager.K2;
        K3 = StoryManager.K3;
        K4 = StoryManager.K4;
        K5 = StoryManager.K5;
        K6 = StoryManager.K6;
        K7 = StoryManager.K7;
        K8 = StoryManager.K8;
        K9 = StoryManager.K9;
        K10 = StoryManager.K10;
        K11 = StoryManager.K11;
        K12 = StoryManager.K12;
        K13 = StoryManager.K13;
        K14 = StoryManager.K14;
        K15 = StoryManager.K15;
        K16 = StoryManager.K16;
        K17 = StoryManager.K17;
        K18 = StoryManager.K18;
        K19 = StoryManager.K19;
        K20 = StoryManager.K20;
        K21 = StoryManager.K21;
        K22 = StoryManager.K22;
        K23 = StoryManager.K23;
        K24 = StoryManager.K24;
        K25 = StoryManager.K25;
        K26 = StoryManager.K26;
        K27 = StoryManager.K27;
        _k1 = StoryManager._k1;
        _k2 = StoryManager._k2;
        _k3 = StoryManager._k3;
        _k4 = StoryManager._k4;
        _k5 = StoryManager._k5;
        _k6 = StoryManager._k6;
        _k7 = StoryManager._k7;
        _k8 = StoryManager._k8;
        _k9 = StoryManager._k9;
        _k10 = StoryManager._k10;
        _k11 = StoryManager._k11;
        _k12 = StoryManager._k12;
        _k13 = StoryManager._k13;
        _k14 = StoryManager._k14;
        _k15 = StoryManager._k15;
        _k16 = StoryManager._k16;
        _k17 = StoryManager._k17;
        _k18 = StoryManager._k18;
        _k19 = StoryManager._k19;
        _k20 = StoryManager._k20;
        _k21 = StoryManager._k21;
        _k22 = StoryManager._k22;
        _k23 = StoryManager._k23;
        _k24 = StoryManager._k24;
        _k25 = StoryManager._k25;
        _k26 = StoryManager._k26;
        _k27 = StoryManager._k27;
    }

    /// <summary>
    /// Polls the flowchart on every frame instead of reacting to change events. Values written
    /// there by Fungus blocks therefore reach the screen within one frame.
    /// </summary>
    void Update()
    {

        Syokichi = flowchart.GetIntegerVariable("syokichi");
        Tyukichi = flowchart.GetIntegerVariable("tyukichi");
        Daikichi = flowchart.GetIntegerVariable("daikichi");
        少吉va.text = Syokichi.ToString();
        中吉va.text = Tyukichi.ToString();
        大吉va.text = Daikichi.ToString();

        // Nyama is read here so that ChangeSceneBukatsu has a current value; that method does not
        // read the flowchart itself.
        Butterfly = flowchart.GetBooleanVariable("Butterfly");
        rabbit = flowchart.GetBooleanVariable("rabbit");
        hawk = flowchart.GetBooleanVariable("hawk");
        wolf = flowchart.GetBooleanVariable("wolf");
        tiger = flowchart.GetBooleanVariable("tiger");
        Nyama = flowchart.GetBooleanVariable("Nyama");

        // The checks are cumulative in the order Butterfly, rabbit, hawk, wolf, tiger, and each
        // higher flag also writes every lower label. With only hawk true, the 蝶, 兎 and 鷹 labels
        // get text, and 狼 and 虎 keep whatever text they had in the scene. Each branch writes fixed
        // text, so the order of the checks does not change the result.
        if (Butterfly)
        {
            蝶.text = "蝶";
        }
        if (rabbit)
        {
            蝶.text = "蝶";
            兎.text = "兎";
        }
        if (hawk)
        {
            蝶.text = "蝶";
            兎.text = "兎";
            鷹.text = "鷹";
        }
        if (wolf)
        {
            蝶.text = "蝶";
            兎.text = "兎";
            鷹.text = "鷹";
            狼.text = "狼";
        }
        if (tiger)
        {
            蝶.text = "蝶";
            兎.text = "兎";
            鷹.text = "鷹";
            狼.text = "狼";
            虎.text = "虎";
        }

        // Read again on every frame, so a UsedK flag set by the flowchart shows its stamp on the
        // next Update.
        UsedK1 = flowchart.GetBooleanVariable("UsedK1");
        UsedK2 = flowchart.GetBooleanVariable("UsedK2");
        UsedK3 = flowchart.GetBooleanVariable("UsedK3");
        UsedK4 = flowchart.GetBooleanVariable("UsedK4");
        UsedK5 = flowchart.GetBooleanVariable("UsedK5");
        UsedK6 = flowchart.GetBooleanVariable("UsedK6");
        UsedK7 = flowchart.GetBooleanVariable("UsedK7");
        UsedK8 = flowchart.GetBooleanVariable("UsedK8");
        UsedK9 = flowchart.GetBooleanVariable("UsedK9");
        UsedK10 = flowchart.GetBooleanVariable("UsedK10");
        UsedK11 = flowchart.GetBooleanVariable("UsedK11");
        UsedK12 = flowchart.GetBooleanVariable("UsedK12");
        UsedK13 = flowchart.GetBooleanVariable("UsedK13");
        UsedK14 = flowchart.GetBooleanVariable("UsedK14");
        UsedK15 = flowchart.GetBooleanVariable("UsedK15");
        UsedK16 = flowchart.GetBooleanVariable("UsedK16");
        UsedK17 = flowchart.GetBooleanVariable("UsedK17");
        UsedK18 = flowchart.GetBooleanVariable("UsedK18");
        UsedK19 = flowchart.GetBooleanVariable("UsedK19");
        UsedK20 = flowchart.GetBooleanVariable("UsedK20");
        UsedK21 = flowchart.GetBooleanVariable("UsedK21");
        UsedK22 = flowchart.GetBooleanVariable("UsedK22");
        UsedK23 = flowchart.GetBooleanVariable("UsedK23");
        UsedK24 = flowchart.GetBooleanVariable("UsedK24");
        UsedK25 = flowchart.GetBooleanVariable("UsedK25");
        UsedK26 = flowchart.GetBooleanVariable("UsedK26");
        UsedK27 = flowchart.GetBooleanVariable("UsedK27");

        // Stamps are only switched on here, never off. A stamp therefore stays visible even if its
        // UsedK flag later returns to false.
        if (UsedK1)
        {
            使用済みスタンプK1.gameObject.SetActive(true);
        }
        if (UsedK2)
        {
            使用済みスタンプK2.gameObject.SetActive(true);
        }
        if (UsedK3)
        {
            使用済みスタンプK3.gameObject.SetActive(true);
        }
        if (UsedK4)
        {
            使用済みスタンプK4.gameObject.SetActive(true);
        }
        if (UsedK5)
        {
            使用済みスタンプK5.gameObject.SetActive(true);
        }
        // From UsedK6 the flags map onto the H stamps: UsedK6 shows H1, and so on up to UsedK11,
        // which shows H6. The M, A and J groups continue the count below.
        if (UsedK6)
        {
            使用済みスタンプH1.gameObject.SetActive(true);
        }
        if (UsedK7)
        {
            使用済みスタンプH2.gameObject.SetActive(true);
        }
        if (UsedK8)
        {
            使用済みスタンプH3.gameObject.SetActive(true);
        }
        if (UsedK9)
        {
            使用済みスタンプH4.gameObject.SetActive(true);
        }
        if (UsedK10)
        {
            使用済みスタンプH5.gameObject.SetActive(true);
        }
        if (UsedK11)
        {
            使用済みスタンプH6.gameObject.SetActive(true);
        }
        if (UsedK12)
        {
            使用済みスタンプM1.gameObject.SetActive(true);
        }
        if (UsedK13)
        {
            使用済みスタンプM2.gameObject.SetActive(true);
        }
        if (UsedK14)
        {
            使用済みスタンプM3.gameObject.SetActive(true);
        }
        if (UsedK15)
        {
            使用済みスタンプM4.gameObject.SetActive(true);
        }
        if (UsedK16)
        {
            使用済みスタンプM5.gameObject.SetActive(true);
        }
        if (UsedK17)
        {
            使用済みスタンプM6.gameObject.SetActive(true);
        }
        if (UsedK18)
        {
            使用済みスタンプA1.gameObject.SetActive(true);
        }
        if (UsedK19)
        {
            使用済みスタンプA2.gameObject.SetActive(true);
        }
        if (UsedK20)
        {
            使用済みスタンプA3.gameObject.SetActive(true);
        }
        if (UsedK21)
        {
            使用済みスタンプA4.gameObject.SetActive(true);
        }
        if (UsedK22)
        {
            使用済みスタンプJ1.gameObject.SetActive(true);
        }
        if (UsedK23)
        {
            使用済みスタンプJ2.gameObject.SetActive(true);
        }
        if (UsedK24)
        {
            使用済みスタンプJ3.gameObject.SetActive(true);
        }
        if (UsedK25)
        {
            使用済みスタンプJ4.gameObject.SetActive(true);
        }
        if (UsedK26)
        {
            使用済みスタンプJ5.gameObject.SetActive(true);
        }
        if (UsedK27)
        {
            使用済みスタンプJ6.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hover handlers 1–27 follow the same card order as UsedK and K: 1–5 for クソ壱 to クソ伍, 6–11 for
    /// ヒトコワ, 12–17 for 不思議, 18–21 for 洋 and 22–27 for 和. Each shows Panel and writes a fixed
    /// description whose level word matches the flag OnButtonClicked requires for that card, so
    /// change both together.
    /// </summary>
    public void OnMouseOver1()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【クソ壱】話術レベル蝶\n\n一人を除いて効果なし";
    }
    public void OnMouseOver2()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【クソ弐】話術レベル蝶\n\n一人を除いて効果なし";
    }
    public void OnMouseOver3()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【クソ参】話術レベル蝶\n\n一人を除いて効果なし";
    }
    public void OnMouseOver4()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【クソ肆】話術レベル蝶\n\n一人を除いて効果なし";
    }
    public void OnMouseOver5()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【クソ伍】話術レベル蝶\n\n一人を除いて効果なし";
    }
    /// <summary>
    /// From here the level word depends on the card: 松 cards say 狼, 竹 cards say 鷹 and 梅 cards say
    /// 兎. These match the wolf, hawk and rabbit checks in OnButtonClicked.
    /// </summary>
    public void OnMouseOver6()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ松壱】話術レベル狼\n\n前野恵美に効果絶大";
    }
    public void OnMouseOver7()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ松弐】話術レベル狼\n\n前野恵美に効果絶大";
    }
    public void OnMouseOver8()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ竹壱】話術レベル鷹\n\n前野恵美に効果絶大";
    }
    public void OnMouseOver9()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ竹弐】話術レベル鷹\n\n前野恵美に効果絶大";
    }
    public void OnMouseOver10()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ梅壱】話術レベル兎\n\n前野恵美に効果あり";
    }
    public void OnMouseOver11()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【ヒトコワ梅弐】話術レベル兎\n\n前野恵美に効果あり";
    }
    public void OnMouseOver12()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議松壱】話術レベル狼\n\n伊東希に効果絶大";
    }
    public void OnMouseOver13()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議松弐】話術レベル狼\n\n伊東希に効果絶大";
    }
    public void OnMouseOver14()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議竹壱】話術レベル鷹\n\n伊東希に効果絶大";
    }
    public void OnMouseOver15()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議竹弐】話術レベル鷹\n\n伊東希に効果絶大";
    }
    public void OnMouseOver16()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議梅壱】話術レベル兎\n\n伊東希に効果あり";
    }
    public void OnMouseOver17()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【不思議梅弐】話術レベル兎\n\n伊東希に効果あり";
    }
    /// <summary>
    /// The 洋 group has four cards, so handlers 18–21 cover 洋松壱, 洋竹弐, 洋梅壱 and 洋梅弐, in the same order
    /// as UsedK18–21.
    /// </summary>
    public void OnMouseOver18()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【洋松壱】話術レベル狼\n\n山上に効果絶大";
    }
    public void OnMouseOver19()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【洋竹弐】話術レベル鷹\n\n山上に効果絶大";
    }
    public void OnMouseOver20()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【洋梅壱】話術レベル兎\n\n山上に効果あり";
    }
    public void OnMouseOver21()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【洋梅弐】話術レベル兎\n\n山上に効果あり";
    }
    public void OnMouseOver22()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和松壱】話術レベル狼\n\n黒魏花子に効果絶大";
    }
    public void OnMouseOver23()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和松弐】話術レベル狼\n\n黒魏花子に効果絶大";
    }
    public void OnMouseOver24()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和竹壱】話術レベル鷹\n\n黒魏花子に効果あり";
    }
    public void OnMouseOver25()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和竹弐】話術レベル鷹\n\n黒魏花子に効果あり";
    }
    public void OnMouseOver26()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和梅壱】話術レベル兎\n\n黒魏花子に効果あり";
    }
    public void OnMouseOver27()
    {
        Panel.gameObject.SetActive(true);
        Guide.text = "【和梅弐】話術レベル兎\n\n黒魏花子に効果あり";
    }

    /// <summary>
    /// Undoes any OnMouseOver by emptying Guide and hiding Panel. The log line prints the name of
    /// this manager's GameObject, not the name of the card the pointer left.
    /// </summary>
    public void OnMouseExit()
    {
        Guide.text = "";

        Debug.Log("マウスが" + gameObject.name + "に離れた");
        Panel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Handles a click from any button in the array, identified by the name captured in Start. It
    /// first re-reads the UsedK and level flags, so the checks see the flowchart's current values
    /// even if the flowchart changed after this frame's Update. Each branch compares against a
    /// different name, so at most one can match; a click that matches none, or fails its checks,
    /// changes nothing.
    /// </summary>
    void OnButtonClicked(string buttonName)
    {
        UsedK1 = flowchart.GetBooleanVariable("UsedK1");
        UsedK2 = flowchart.GetBooleanVariable("UsedK2");
        UsedK3 = flowchart.GetBooleanVariable("UsedK3");
        UsedK4 = flowchart.GetBooleanVariable("UsedK4");
        UsedK5 = flowchart.GetBooleanVariable("UsedK5");
        UsedK6 = flowchart.GetBooleanVariable("UsedK6");
        UsedK7 = flowchart.GetBooleanVariable("UsedK7");
        UsedK8 = flowchart.GetBooleanVariable("UsedK8");
        UsedK9 = flowchart.GetBooleanVariable("UsedK9");
        UsedK10 = flowchart.GetBooleanVariable("UsedK10");
        UsedK11 = flowchart.GetBooleanVariable("UsedK11");
        UsedK12 = flowchart.GetBooleanVariable("UsedK12");
        UsedK13 = flowchart.GetBooleanVariable("UsedK13");
        UsedK14 = flowchart.GetBooleanVariable("UsedK14");
        UsedK15 = flowchart.GetBooleanVariable("UsedK15");
        UsedK16 = flowchart.GetBooleanVariable("UsedK16");
        UsedK17 = flowchart.GetBooleanVariable("UsedK17");
        UsedK18 = flowchart.GetBooleanVariable("UsedK18");
        UsedK19 = flowchart.GetBooleanVariable("UsedK19");
        UsedK20 = flowchart.GetBooleanVariable("UsedK20");
        UsedK21 = flowchart.GetBooleanVariable("UsedK21");
        UsedK22 = flowchart.GetBooleanVariable("UsedK22");
        UsedK23 = flowchart.GetBooleanVariable("UsedK23");
        UsedK24 = flowchart.GetBooleanVariable("UsedK24");
        UsedK25 = flowchart.GetBooleanVariable("UsedK25");
        UsedK26 = flowchart.GetBooleanVariable("UsedK26");
        UsedK27 = flowchart.GetBooleanVariable("UsedK27");

        // Nyama is not read here. The scene choice later uses the value that Update keeps current.
        Butterfly = flowchart.GetBooleanVariable("Butterfly");
        rabbit = flowchart.GetBooleanVariable("rabbit");
        hawk = flowchart.GetBooleanVariable("hawk");
        wolf = flowchart.GetBooleanVariable("wolf");
        tiger = flowchart.GetBooleanVariable("tiger");

        // A card counts only if its name matches, its level flag is on and its UsedK flag is
        // false, and the inner check then drops it if its block flag is set. Example: clicking クソ壱
        // with Butterfly true, UsedK1 false and _k1 false plays the sound, sets K1 in both the
        // field and the flowchart, destroys the card and starts FadeSet.
        if (buttonName == "クソ壱" && Butterfly && UsedK1 == false)
        {
            if (!_k1)
            {
                audioSource.PlayOneShot(ClickSound); 
                K1 = true;
                flowchart.SetBooleanVariable("K1", K1);
                // Sets only the static copy. Update and the next click read UsedK1 from the
                // flowchart again.
                UsedK1 = true;
                // Destroy takes effect at the end of the frame, so FadeSet can still reach this
                // card's Button during the same call.
                Destroy(クソ壱.gameObject);
                FadeSet();
            }
        }
        // The other クソ cards repeat the pattern with their own UsedK, _k and K numbers, all gated
        // by Butterfly.
        if (buttonName == "クソ弐" && Butterfly && UsedK2 == false)
        {
            if (!_k2)
            {
                audioSource.PlayOneShot(ClickSound); 
                K2 = true;
                flowchart.SetBooleanVariable("K2", K2);
                Destroy(クソ弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "クソ参" && Butterfly && UsedK3 == false)
        {
            if (!_k3)
            {
                audioSource.PlayOneShot(ClickSound); 
                K3 = true;
                flowchart.SetBooleanVariable("K3", K3);
                Destroy(クソ参.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "クソ肆" && Butterfly && UsedK4 == false)
        {
            if (!_k4)
            {
                audioSource.PlayOneShot(ClickSound); 
                K4 = true;
                flowchart.SetBooleanVariable("K4", K4);
                Destroy(クソ肆.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "クソ伍" && Butterfly && UsedK5 == false)
        {
            if (!_k5)
            {
                audioSource.PlayOneShot(ClickSound); 
                K5 = true;
                flowchart.SetBooleanVariable("K5", K5);
                Destroy(クソ伍.gameObject);
                FadeSet();
            }
        }
        // The ヒトコワ, 不思議, 洋 and 和 branches follow the same pattern, with the level flag taken from
        // the card's grade: 松 needs wolf, 竹 needs hawk and 梅 needs rabbit.
        if (buttonName == "ヒトコワ松壱" && wolf && UsedK6 == false)
        {
            if (!_k6)
            {
                audioSource.PlayOneShot(ClickSound); 
                K6 = true;
                flowchart.SetBooleanVariable("K6", K6);
                Destroy(ヒトコワ松壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "ヒトコワ松弐" && wolf && UsedK7 == false)
        {
            if (!_k7)
            {
                audioSource.PlayOneShot(ClickSound); 
                K7 = true;
                flowchart.SetBooleanVariable("K7", K7);
                Destroy(ヒトコワ松弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "ヒトコワ竹壱" && hawk && UsedK8 == false)
        {
            if (!_k8)
            {
                audioSource.PlayOneShot(ClickSound); 
                K8 = true;
                flowchart.SetBooleanVariable("K8", K8);
                Destroy(ヒトコワ竹壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "ヒトコワ竹弐" && hawk && UsedK9 == false)
        {
            if (!_k9)
            {
                audioSource.PlayOneShot(ClickSound); 
                K9 = true;
                flowchart.SetBooleanVariable("K9", K9);
                Destroy(ヒトコワ竹弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "ヒトコワ梅壱" && rabbit && UsedK10 == false)
        {
            if (!_k10)
            {
                audioSource.PlayOneShot(ClickSound); 
                K10 = true;
                flowchart.SetBooleanVariable("K10", K10);
                Destroy(ヒトコワ梅壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "ヒトコワ梅弐" && rabbit && UsedK11 == false)
        {
            if (!_k11)
            {
                audioSource.PlayOneShot(ClickSound); 
                K11 = true;
                flowchart.SetBooleanVariable("K11", K11);
                Destroy(ヒトコワ梅弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議松壱" && wolf && UsedK12 == false)
        {
            if (!_k12)
            {
                audioSource.PlayOneShot(ClickSound); 
                K12 = true;
                flowchart.SetBooleanVariable("K12", K12);
                Destroy(不思議松壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議松弐" && wolf && UsedK13 == false)
        {
            if (!_k13)
            {
                audioSource.PlayOneShot(ClickSound); 
                K13 = true;
                flowchart.SetBooleanVariable("K13", K13);
                Destroy(不思議松弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議竹壱" && hawk && UsedK14 == false)
        {
            if (!_k14)
            {
                audioSource.PlayOneShot(ClickSound); 
                K14 = true;
                flowchart.SetBooleanVariable("K14", K14);
                Destroy(不思議竹壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議竹弐" && hawk && UsedK15 == false)
        {
            if (!_k15)
            {
                audioSource.PlayOneShot(ClickSound); 
                K15 = true;
                flowchart.SetBooleanVariable("K15", K15);
                Destroy(不思議竹弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議梅壱" && rabbit && UsedK16 == false)
        {
            if (!_k16)
            {
                audioSource.PlayOneShot(ClickSound); 
                K16 = true;
                flowchart.SetBooleanVariable("K16", K16);
                Destroy(不思議梅壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "不思議梅弐" && rabbit && UsedK17 == false)
        {
            if (!_k17)
            {
                audioSource.PlayOneShot(ClickSound); 
                K17 = true;
                flowchart.SetBooleanVariable("K17", K17);
                Destroy(不思議梅弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "洋松壱" && wolf && UsedK18 == false)
        {
            if (!_k18)
            {
                audioSource.PlayOneShot(ClickSound); 
                K18 = true;
                flowchart.SetBooleanVariable("K18", K18);
                Destroy(洋松壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "洋竹弐" && hawk && UsedK19 == false)
        {
            if (!_k19)
            {
                audioSource.PlayOneShot(ClickSound); 
                K19 = true;
                flowchart.SetBooleanVariable("K19", K19);
                Destroy(洋竹弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "洋梅壱" && rabbit && UsedK20 == false)
        {
            if (!_k20)
            {
                audioSource.PlayOneShot(ClickSound); 
                K20 = true;
                flowchart.SetBooleanVariable("K20", K20);
                Destroy(洋梅壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "洋梅弐" && rabbit && UsedK21 == false)
        {
            if (!_k21)
            {
                audioSource.PlayOneShot(ClickSound); 
                K21 = true;
                flowchart.SetBooleanVariable("K21", K21);
                Destroy(洋梅弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和松壱" && wolf && UsedK22 == false)
        {
            if (!_k22)
            {
                audioSource.PlayOneShot(ClickSound); 
                K22 = true;
                flowchart.SetBooleanVariable("K22", K22);
                Destroy(和松壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和松弐" && wolf && UsedK23 == false)
        {
            if (!_k23)
            {
                audioSource.PlayOneShot(ClickSound); 
                K23 = true;
                flowchart.SetBooleanVariable("K23", K23);
                Destroy(和松弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和竹壱" && hawk && UsedK24 == false)
        {
            if (!_k24)
            {
                audioSource.PlayOneShot(ClickSound); 
                K24 = true;
                flowchart.SetBooleanVariable("K24", K24);
                Destroy(和竹壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和竹弐" && hawk && UsedK25 == false)
        {
            if (!_k25)
            {
                audioSource.PlayOneShot(ClickSound); 
                K25 = true;
                flowchart.SetBooleanVariable("K25", K25);
                Destroy(和竹弐.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和梅壱" && rabbit && UsedK26 == false)
        {
            if (!_k26)
            {
                audioSource.PlayOneShot(ClickSound); 
                K26 = true;
                flowchart.SetBooleanVariable("K26", K26);
                Destroy(和梅壱.gameObject);
                FadeSet();
            }
        }
        if (buttonName == "和梅弐" && rabbit && UsedK27 == false)
        {
            if (!_k27)
            {
                audioSource.PlayOneShot(ClickSound); 
                K27 = true;
                flowchart.SetBooleanVariable("K27", K27);
                Destroy(和梅弐.gameObject);
                FadeSet();
            }
        }
    }
    /// <summary>
    /// Starts both timers without awaiting either one. The fade begins about 1 second after the
    /// click, and the scene loads about 5 seconds after the click. Both are counted from the click,
    /// not one after the other. Every card stops taking clicks first, so only one topic is chosen
    /// and only one pair of timers runs.
    /// </summary>
    public void FadeSet()
    {
        foreach (Button btn in buttons)
        {
            btn.interactable = false;
        }
        // Neither task is awaited: each returns at its first await, so FadeSet returns at once and
        // OnButtonClicked goes on through its remaining if checks while both delays run.
        FadeOut2();
        ChangeSceneBukatsu();
    }
    /// <summary>
    /// Fades the CanvasGroup from opaque to transparent over fadeDuration seconds. FadeOut2 calls
    /// it after its one second delay, and it can also be called on its own.
    /// </summary>
    public void FadeOut()
    {
        StartCoroutine(Fade(1.0f, 0.0f));
    }

    /// <summary>
    /// Waits 5000 ms from the moment FadeSet starts it, then loads one of two scenes based on
    /// Nyama. With the default fadeDuration of 1, the fade starts at about 1 s and ends at about 2
    /// s, well before the load at 5 s.
    /// </summary>
    async UniTask ChangeSceneBukatsu()
    {
        await UniTask.Delay(5000);
        // Nyama is read after the wait, so a flowchart change during those five seconds still
        // changes which scene loads.
        if (Nyama)
        {
            SceneManager.LoadScene("Bukatsu_noYama");
        }
        else if (!Nyama)
        {
            SceneManager.LoadScene("Bukatsu _D1");

        }
    }
    /// <summary>
    /// Starts the fade coroutine 1000 ms after being called. It returns without waiting for the
    /// fade to finish.
    /// </summary>
    async UniTask FadeOut2()
    {
        await UniTask.Delay(1000);
        FadeOut();
    }

    /// <summary>
    /// Steps alpha once per frame by linear interpolation. Each frame t grows by deltaTime divided
    /// by fadeDuration; at 60 frames per second with fadeDuration 1, each step adds about 0.0167,
    /// so the loop runs about 60 frames. Mathf.Lerp clamps t to 0–1, so overshooting 1 on the last
    /// step still gives end.
    /// </summary>
    IEnumerator Fade(float start, float end)
    {
        float t = 0f;
        while (t < 1.0f)
        {
            t += Time.deltaTime / fadeDuration;
            canvasGroup.alpha = Mathf.Lerp(start, end, t);
            yield return null;
        }
        // Writes the exact end value after the loop, so the final alpha does not depend on frame
        // timing.
        canvasGroup.alpha = end;
    }

}
