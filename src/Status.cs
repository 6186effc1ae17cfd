/*
 * Each frame copies five integers from VariableManager into static fields and writes them as text
 * into the labels a to e. statusIn and statusOut show and hide the ステータス object.
 */
using UnityEngine;
using TMPro;

public class Status : MonoBehaviour
{
    public TextMeshProUGUI 恐怖度;
    public TextMeshProUGUI 伊東希;
    public TextMeshProUGUI 黒魏花子;
    public TextMeshProUGUI 前野恵美;
    public TextMeshProUGUI 三園茉莉乃;
    public TextMeshProUGUI 山上真太郎;

    public Fungus.Flowchart flowchart;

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

    public TextMeshProUGUI a;
    public TextMeshProUGUI b;
    public TextMeshProUGUI c;
    public TextMeshProUGUI d;
    public TextMeshProUGUI e;

    public GameObject ステータス;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The static copies are refreshed before the labels are written, so each label shows the
        // value copied in the same frame.
        rMegumi = VariableManager.mMegumi;
        rNozomi = VariableManager.mNozomi;
        rHanako = VariableManager.mHanako;
        rMarino = VariableManager.mMarino;
        rYamagami = VariableManager.mYamagami;

        // The label order differs from the field order: a shows rNozomi, b rHanako, c rMegumi, d
        // rMarino and e rYamagami.
        a.text = rNozomi.ToString();
        b.text = rHanako.ToString();
        c.text = rMegumi.ToString();
        d.text = rMarino.ToString();
        e.text = rYamagami.ToString();
    }

    public void statusOut()
    {
        // Hides the ステータス object; statusIn shows it again, and repeated calls change nothing
        // further.
        ステータス.gameObject.SetActive(false);
    }

    public void statusIn()
    {
        ステータス.gameObject.SetActive(true);
    }
}
