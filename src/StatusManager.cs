/*
 * Each frame pulls a day number and five integers from VariableManager into static fields and
 * prints the integers into five labels. A panel starts hidden and is toggled by StatusOn and
 * StatusOff. ChangeSceneM moves to the Bukatsu _D1 scene only when the stored day is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class StatusManager : MonoBehaviour
{
    //曜日
    public static int mDay;

    //変数
    public static int mMegumi;
    public static int mNozomi;
    public static int mHanako;
    public static int mMarino;
    public static int mYamagami;

    //ステータス表示
    [SerializeField]
    TextMeshProUGUI　ステータス_Megumi;
    [SerializeField]
    TextMeshProUGUI ステータス_Nozomi;
    [SerializeField]
    TextMeshProUGUI ステータス_Hanako;
    [SerializeField]
    TextMeshProUGUI ステータス_Marino;
    [SerializeField]
    TextMeshProUGUI ステータス_Yamagami;

    //キャラ
    [SerializeField]
    TextMeshProUGUI 恐怖度;
    [SerializeField]
    TextMeshProUGUI 伊東希;
    [SerializeField]
    TextMeshProUGUI 黒魏花子;
    [SerializeField]
    TextMeshProUGUI 前野恵美;
    [SerializeField]
    TextMeshProUGUI 三園茉莉乃;
    [SerializeField]
    TextMeshProUGUI 山上真太郎;

    [SerializeField]
    GameObject Panel;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start whatever its state in the scene, so StatusOn is needed before it
        // appears.
        Panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        mDay = DayManager.mDay;
        // Overwrites the DayManager value read on the line before, so mDay ends up equal to
        // VariableManager.mDay.
        mDay = VariableManager.mDay;

        mMegumi = VariableManager.mMegumi;
        mNozomi = VariableManager.mNozomi;
        mHanako = VariableManager.mHanako;
        mMarino = VariableManager.mMarino;
        mYamagami = VariableManager.mYamagami;

        // Every label is rewritten each frame, so any text set on them elsewhere is replaced on
        // the next Update.
        ステータス_Megumi.text = mMegumi.ToString();
        ステータス_Nozomi.text = mNozomi.ToString();
        ステータス_Hanako.text = mHanako.ToString();
        ステータス_Marino.text = mMarino.ToString();
        ステータス_Yamagami.text = mYamagami.ToString();
    }

    public void ChangeSceneM()
    {
        // Uses mDay from the most recent Update; any other value makes the call do nothing, with
        // no scene change and no message.
        if (mDay == 1) {
            SceneManager.LoadScene("Bukatsu _D1");
        }
    }

    public void StatusOn()
    {
        Panel.SetActive(true);
    }

    public void StatusOff()
    {
        Panel.SetActive(false);
    }
}
