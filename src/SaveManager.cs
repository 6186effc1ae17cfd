/*
 * Writes the current game state to save.json in Unity's persistent data folder, the file
 * LoadManager.Load reads back. Save reads each value from a Fungus flowchart by variable name into
 * a static field, copies those statics into a new PlayerData, and serializes it with JsonUtility
 * as indented JSON. Each call replaces the whole file, so the last Save wins, and any PlayerData
 * field the initializer does not set is stored with its default value. The flowchart field must be
 * assigned before Save runs.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// Keeps the values from the latest Save in public static fields shared by all instances; they stay
/// at their defaults until Save has run.
/// </summary>
public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// Source of every saved value. Its variable names must match the ones LoadManager.Load sets,
    /// or a save cannot be restored into the same variables.
    /// </summary>
    public Fungus.Flowchart flowchart;//セーブしたいflowchartを入れる

    public static bool sKitsune;

    /// <summary>
    /// Counters read as integers and written as JSON numbers under the keys 小吉, 中吉 and 大吉.
    /// </summary>
    public static int sSyokichi;
    public static int sTyukichi;
    public static int sDaikichi;

    //隠し先へ
    public static bool sButterfly;
    public static bool sRabbit;
    public static bool sHawk;
    public static bool sWolf;
    public static bool sTiger;


    //クソ課題
    public static bool sFk1;
    public static bool sFk2;
    public static bool sFk3;
    public static bool sFk4;
    public static bool sFk5;

    //ヒトコワ課題
    public static bool sFh1;
    public static bool sFh2;
    public static bool sFh3;
    public static bool sFh4;
    public static bool sFh5;
    public static bool sFh6;

    //不思議課題
    public static bool sFm1;
    public static bool sFm2;
    public static bool sFm3;
    public static bool sFm4;
    public static bool sFm5;
    public static bool sFm6;

    //洋課題
    public static bool sFa1;
    public static bool sFa2;
    public static bool sFa3;
    public static bool sFa4;

    //和課題
    public static bool sFj1;
    public static bool sFj2;
    public static bool sFj3;
    public static bool sFj4;
    public static bool sFj5;
    public static bool sFj6;


    /// <summary>
    /// Snapshot of the flowchart's UsedK1 to UsedK27, stored under keys with the same names.
    /// </summary>
    public static bool sUk1;
    public static bool sUk2;
    public static bool sUk3;
    public static bool sUk4;
    public static bool sUk5;
    public static bool sUk6;
    public static bool sUk7;
    public static bool sUk8;
    public static bool sUk9;
    public static bool sUk10;
    public static bool sUk11;
    public static bool sUk12;
    public static bool sUk13;
    public static bool sUk14;
    public static bool sUk15;
    public static bool sUk16;
    public static bool sUk17;
    public static bool sUk18;
    public static bool sUk19;
    public static bool sUk20;
    public static bool sUk21;
    public static bool sUk22;
    public static bool sUk23;
    public static bool sUk24;
    public static bool sUk25;
    public static bool sUk26;
    public static bool sUk27;

    /// <summary>
    /// Integers from the flowchart's V-prefixed variables, such as Vmegumi, written under the
    /// PlayerData keys 恵美, 希, 花子, 茉莉乃 and 山上.
    /// </summary>
    public static int sMegumi;
    public static int sNozomi;
    public static int sHanako;
    public static int sMarino;
    public static int sYamagami;

    /// <summary>
    /// For example, a flowchart Day of 5 is copied into sDay and written to the file as "Day": 5.
    /// </summary>
    public static int sDay;
    public static bool sDay1;
    public static bool sObousan;
    public static int sCkitsune;
    public static bool sNyama;
    public static bool sBE2;

    public static bool sFhana;

    public static int sHanakitsune;

    public static bool sWcomplete;

    public static bool straiNing;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Reads every flowchart value before building the PlayerData, so the file reflects the
    /// flowchart at one moment. The initializer renames several values, such as sObousan to 住職 and
    /// sBE2 to 恵美とSEX, and sets playerName, age and sex to constants. ToJson's true argument
    /// indents the output. WriteAllText creates or replaces the file, and an IO failure throws out
    /// of Save after the statics have already been updated.
    /// </summary>
    public void Save()
    {


        //セーブしたいflowchartの中から該当するValueを参照
        sKitsune = flowchart.GetBooleanVariable("kitsune");
        // Each getter has the same type as the setter Load uses for that name; for example, Day is
        // read and set as an integer in both.
        sDay = flowchart.GetIntegerVariable("Day");
        sDay1 = flowchart.GetBooleanVariable("Day1");
        sObousan = flowchart.GetBooleanVariable("obousan");
        sCkitsune = flowchart.GetIntegerVariable("Ckitsune");
        sHanakitsune = flowchart.GetIntegerVariable("Hanakitsune");
        sNyama = flowchart.GetBooleanVariable("Nyama");
        sFhana = flowchart.GetBooleanVariable("fHANA");
        straiNing = flowchart.GetBooleanVariable("traiNing");
        sWcomplete = flowchart.GetBooleanVariable("Wcomplete");

        // These are read as integers here and set again with SetIntegerVariable in Load, so a
        // count such as syokichi 2 is restored as 2.
        sSyokichi = flowchart.GetIntegerVariable("syokichi");
        sTyukichi = flowchart.GetIntegerVariable("tyukichi");
        sDaikichi = flowchart.GetIntegerVariable("daikichi");
        // These five flags are saved under 蝶, 兎, 鷹, 狼 and 虎, and Load restores them only into the
        // flowchart.
        sButterfly = flowchart.GetBooleanVariable("Butterfly");
        sRabbit = flowchart.GetBooleanVariable("rabbit");
        sHawk = flowchart.GetBooleanVariable("hawk");
        sWolf = flowchart.GetBooleanVariable("wolf");
        sTiger = flowchart.GetBooleanVariable("tiger");

        // The 27 task flags are read in the same grouped order PlayerData declares them: five fK,
        // six fH, six fM, four fA and six fJ.
        sFk1 = flowchart.GetBooleanVariable("fK1");
        sFk2 = flowchart.GetBooleanVariable("fK2");
        sFk3 = flowchart.GetBooleanVariable("fK3");
        sFk4 = flowchart.GetBooleanVariable("fK4");
        sFk5 = flowchart.GetBooleanVariable("fK5");

        sFh1 = flowchart.GetBooleanVariable("fH1");
        sFh2 = flowchart.GetBooleanVariable("fH2");
        sFh3 = flowchart.GetBooleanVariable("fH3");
        sFh4 = flowchart.GetBooleanVariable("fH4");
        sFh5 = flowchart.GetBooleanVariable("fH5");
        sFh6 = flowchart.GetBooleanVariable("fH6");

        sFm1 = flowchart.GetBooleanVariable("fM1");
        sFm2 = flowchart.GetBooleanVariable("fM2");
        sFm3 = flowchart.GetBooleanVariable("fM3");
        sFm4 = flowchart.GetBooleanVariable("fM4");
        sFm5 = flowchart.GetBooleanVariable("fM5");
        sFm6 = flowchart.GetBooleanVariable("fM6");

        sFa1 = flowchart.GetBooleanVariable("fA1");
        sFa2 = flowchart.GetBooleanVariable("fA2");
        sFa3 = flowchart.GetBooleanVariable("fA3");
        sFa4 = flowchart.GetBooleanVariable("fA4");

        sFj1 = flowchart.GetBooleanVariable("fJ1");
        sFj2 = flowchart.GetBooleanVariable("fJ2");
        sFj3 = flowchart.GetBooleanVariable("fJ3");
        sFj4 = flowchart.GetBooleanVariable("fJ4");
        sFj5 = flowchart.GetBooleanVariable("fJ5");
        sFj6 = flowchart.GetBooleanVariable("fJ6");

        // One getter per UsedK number. Because the 27 names are written out rather than looped,
        // each one has to be kept in step with PlayerData and Load by hand.
        sUk1 = flowchart.GetBooleanVariable("UsedK1");
        sUk2 = flowchart.GetBooleanVariable("UsedK2");
        sUk3 = flowchart.GetBooleanVariable("UsedK3");
        sUk4 = flowchart.GetBooleanVariable("UsedK4");
        sUk5 = flowchart.GetBooleanVariable("UsedK5");
        sUk6 = flowchart.GetBooleanVariable("UsedK6");
        sUk7 = flowchart.GetBooleanVariable("UsedK7");
        sUk8 = flowchart.GetBooleanVariable("UsedK8");
        sUk9 = flowchart.GetBooleanVariable("UsedK9");
        sUk10 = flowchart.GetBooleanVariable("UsedK10");
        sUk11 = flowchart.GetBooleanVariable("UsedK11");
        sUk12 = flowchart.GetBooleanVariable("UsedK12");
        sUk13 = flowchart.GetBooleanVariable("UsedK13");
        sUk14 = flowchart.GetBooleanVariable("UsedK14");
        sUk15 = flowchart.GetBooleanVariable("UsedK15");
        sUk16 = flowchart.GetBooleanVariable("UsedK16");
        sUk17 = flowchart.GetBooleanVariable("UsedK17");
        sUk18 = flowchart.GetBooleanVariable("UsedK18");
        sUk19 = flowchart.GetBooleanVariable("UsedK19");
        sUk20 = flowchart.GetBooleanVariable("UsedK20");
        sUk21 = flowchart.GetBooleanVariable("UsedK21");
        sUk22 = flowchart.GetBooleanVariable("UsedK22");
        sUk23 = flowchart.GetBooleanVariable("UsedK23");
        sUk24 = flowchart.GetBooleanVariable("UsedK24");
        sUk25 = flowchart.GetBooleanVariable("UsedK25");
        sUk26 = flowchart.GetBooleanVariable("UsedK26");
        sUk27 = flowchart.GetBooleanVariable("UsedK27");

        // JsonUtility writes keys in PlayerData's field order, so neither this read order nor the
        // initializer order changes the file layout.
        sMegumi = flowchart.GetIntegerVariable("Vmegumi");
        sNozomi = flowchart.GetIntegerVariable("Vnozomi");
        sHanako = flowchart.GetIntegerVariable("Vhanako");
        sMarino = flowchart.GetIntegerVariable("Vmarino");
        sYamagami = flowchart.GetIntegerVariable("Vyamagami");

        // The last value read; it is stored under the key 恵美とSEX, and Load restores it as BE2.
        sBE2 = flowchart.GetBooleanVariable("BE2");

        //セーブ用のjsonファイルのPlayerdataクラスに参照した値をセットして
        string SavePlayerData = JsonUtility.ToJson(new PlayerData
        {
            playerName = "伊東希",
            age = 18,
            sex = "女",
            Day = sDay,
            Day1 = sDay1,
            住職 = sObousan,
            きつね = sCkitsune,
            華狐 = sHanakitsune,
            山上退場 = sNyama,
            華 = sFhana,
            小吉 = sSyokichi,
            中吉 = sTyukichi,
            大吉 = sDaikichi,
            蝶 = sButterfly,
            兎 = sRabbit,
            鷹 = sHawk,
            狼 = sWolf,
            虎 = sTiger,
            話術回数制御 = straiNing,
            話術制覇 = sWcomplete,
            クソ壱 = sFk1,
            クソ弐 = sFk2,
            クソ参 = sFk3,
            クソ肆 = sFk4,
            クソ伍 = sFk5,
            ヒトコワ松壱 = sFh1,
            ヒトコワ松弐 = sFh2,
            ヒトコワ竹壱 = sFh3,
            ヒトコワ竹弐 = sFh4,
            ヒトコワ梅壱 = sFh5,
            ヒトコワ梅弐 = sFh6,
            不思議松壱 = sFm1,
            不思議松弐 = sFm2,
            不思議竹壱 = sFm3,
            不思議竹弐 = sFm4,
            不思議梅壱 = sFm5,
            不思議梅弐 = sFm6,
            洋松壱 = sFa1,
            洋竹壱 = sFa2,
            洋梅壱 = sFa3,
            洋梅弐 = sFa4,
            和松壱 = sFj1,
            和松弐 = sFj2,
            和竹壱 = sFj3,
            和竹弐 = sFj4,
            和梅壱 = sFj5,
            和梅弐 = sFj6,
            UsedK1 = sUk1,
            UsedK2 = sUk2,
            UsedK3 = sUk3,
            UsedK4 = sUk4,
            UsedK5 = sUk5,
            UsedK6 = sUk6,
            UsedK7 = sUk7,
            UsedK8 = sUk8,
            UsedK9 = sUk9,
            UsedK10 = sUk10,
            UsedK11 = sUk11,
            UsedK12 = sUk12,
            UsedK13 = sUk13,
            UsedK14 = sUk14,
            UsedK15 = sUk15,
            UsedK16 = sUk16,
            UsedK17 = sUk17,
            UsedK18 = sUk18,
            UsedK19 = sUk19,
            UsedK20 = sUk20,
            UsedK21 = sUk21,
            UsedK22 = sUk22,
            UsedK23 = sUk23,
            UsedK24 = sUk24,
            UsedK25 = sUk25,
            UsedK26 = sUk26,
            UsedK27 = sUk27,
            花子 = sHanako,
            恵美 = sMegumi,
            茉莉乃 = sMarino,
            希 = sNozomi,
            山上 = sYamagami,
            恵美とSEX = sBE2
        },true);

        //jsonファイルに移して保存します。
        File.WriteAllText(Application.persistentDataPath + "/save.json", SavePlayerData);
    }
}
