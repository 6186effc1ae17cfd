/*
 * Restores a saved game from save.json in Unity's persistent data folder, the same path
 * SaveManager.Save writes. PlayerData is the serializable shape of that file: its public fields
 * become JSON keys, so a field's name and type must match between writer and reader. Load parses
 * the file into a PlayerData. It then copies each value into a static field on LoadManager and
 * into a Fungus Flowchart variable with a fixed name, and those names are ones SaveManager.Save
 * reads. The flowchart field must be assigned before Load is called, and when no file exists
 * nothing is changed.
 */
using UnityEngine;
using System.IO;

/// <summary>
/// Marked serializable so JsonUtility can convert it to and from JSON. Each public field is written
/// under its own name, including the non-ASCII ones, and a key missing from a file leaves that
/// field at its default of false, 0 or null when loaded.
/// </summary>
[System.Serializable]
public class PlayerData
{
    /// <summary>
    /// SaveManager.Save writes these three as fixed values, and Load does not read them.
    /// </summary>
    public string playerName;
    public int age;
    public string sex;

    public bool kitsune;

    /// <summary>
    /// Load and SaveManager.Save each map Day and the fields below onto flowchart variables by
    /// hand, one line per field, so a new field has to be added in both methods to round-trip.
    /// </summary>
    public int Day;
    public bool Day1;
    public bool 住職;
    public int きつね;
    public int 華狐;
    public bool 山上退場;
    public bool 華;
    public bool 話術回数制御;
    public bool 話術制覇;
    public int 小吉;
    public int 中吉;
    public int 大吉;
    public bool 蝶;
    public bool 兎;
    public bool 鷹;
    public bool 狼;
    public bool 虎;
    public bool 蝶P;
    public bool 兎P;
    public bool 鷹P;
    public bool 狼P;
    public bool 虎P;
    public bool クソ壱;
    public bool クソ弐;
    public bool クソ参;
    public bool クソ肆;
    public bool クソ伍;
    public bool ヒトコワ松壱;
    public bool ヒトコワ松弐;
    public bool ヒトコワ竹壱;
    public bool ヒトコワ竹弐;
    public bool ヒトコワ梅壱;
    public bool ヒトコワ梅弐;
    public bool 不思議松壱;
    public bool 不思議松弐;
    public bool 不思議竹壱;
    public bool 不思議竹弐;
    public bool 不思議梅壱;
    public bool 不思議梅弐;
    public bool 洋松壱;
    public bool 洋竹壱;
    public bool 洋梅壱;
    public bool 洋梅弐;
    public bool 和松壱;
    public bool 和松弐;
    public bool 和竹壱;
    public bool 和竹弐;
    public bool 和梅壱;
    public bool 和梅弐;
    /// <summary>
    /// Twenty-seven separate flags, which appear in the JSON as separate keys UsedK1 to UsedK27
    /// rather than as an array.
    /// </summary>
    public bool UsedK1;
    public bool UsedK2;
    public bool UsedK3;
    public bool UsedK4;
    public bool UsedK5;
    public bool UsedK6;
    public bool UsedK7;
    public bool UsedK8;
    public bool UsedK9;
    public bool UsedK10;
    public bool UsedK11;
    public bool UsedK12;
    public bool UsedK13;
    public bool UsedK14;
    public bool UsedK15;
    public bool UsedK16;
    public bool UsedK17;
    public bool UsedK18;
    public bool UsedK19;
    public bool UsedK20;
    public bool UsedK21;
    public bool UsedK22;
    public bool UsedK23;
    public bool UsedK24;
    public bool UsedK25;
    public bool UsedK26;
    public bool UsedK27;
    public int 花子;
    public int 恵美;
    public int 茉莉乃;
    public int 希;
    public int 山上;
    public bool 恵美とSEX;

}

/// <summary>
/// Keeps the last loaded values in public static fields, so other scripts can read them without a
/// reference to this component. They stay at their defaults until Load finds a file.
/// </summary>
public class LoadManager : MonoBehaviour
{
    /// <summary>
    /// Load overwrites variables in this flowchart, so it has to contain variables with exactly the
    /// names passed to the setters below.
    /// </summary>
    public Fungus.Flowchart flowchart;//セーブしたいflowchartを入れる

    /// <summary>
    /// Static copies of the flowchart variables, filled by Load. Because they are static, every
    /// LoadManager instance shares them and they persist across scene loads.
    /// </summary>
    public static int Day;
    public static bool Day1;
    public static bool obousan;
    public static int Ckitsune;
    public static int Hanakitsune;
    public static bool Nyama;
    public static bool fHANA;
    public static bool traiNing;
    public static bool Wcomplete;
    public static int syokichi;
    public static int tyukichi;
    public static int daikichi;
    public static bool Butterfly;
    public static bool rabbit;
    public static bool hawk;
    public static bool wolf;
    public static bool tiger;

    public static bool Rabbit;
    public static bool Hawk;
    public static bool Wolf;
    public static bool Tiger;
    public static bool Pbutterfly;
    public static bool Prabbit;
    public static bool Phawk;
    public static bool Pwolf;
    public static bool Ptiger;



    public static int Vnozomi;
    public static int Vhanako;
    public static int Vmarino;
    public static int Vmegumi;
    public static int Vyamagami;

    public static bool BE2;


    /// <summary>
    /// Copies of the flowchart booleans fK1 to fJ6. Each letter group takes one family of
    /// PlayerData fields in declaration order; for example, fH1 to fH6 take the six ヒトコワ fields.
    /// </summary>
    public static bool fK1;
    public static bool fK2;
    public static bool fK3;
    public static bool fK4;
    public static bool fK5;
    public static bool fH1;
    public static bool fH2;
    public static bool fH3;
    public static bool fH4;
    public static bool fH5;
    public static bool fH6;
    public static bool fM1;
    public static bool fM2;
    public static bool fM3;
    public static bool fM4;
    public static bool fM5;
    public static bool fM6;
    public static bool fA1;
    public static bool fA2;
    public static bool fA3;
    public static bool fA4;
    public static bool fJ1;
    public static bool fJ2;
    public static bool fJ3;
    public static bool fJ4;
    public static bool fJ5;
    public static bool fJ6;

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


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Reads save.json and, if it exists, overwrites the statics and flowchart variables with its
    /// contents. Nothing here catches exceptions, so an unreadable file or text FromJson cannot
    /// parse ends the method before any value is set. A file that is only missing some keys loads
    /// those values as false or 0 instead.
    /// </summary>
    public void Load()
    {
        //配置するSaveファイルの場所と配置したいファイル名を書き込む
        string path = Application.persistentDataPath + "/save.json";

        //今回はjsonファイルで作ったので．jsonファイルがpathで指定した場所可否を確認して．存在していたら
        if (File.Exists(path))
        {
            //jsonファイルで保管したplayerdataの階層に書かれているデータをjsonファイルから読み込んでデータをセット
            PlayerData data = JsonUtility.FromJson<PlayerData>(File.ReadAllText(path));

            // Writes the loaded 兎P flag to the Unity console; the value is not used anywhere else.
            Debug.Log("兎：" + data.兎P);

            // Each value goes first to its static field and then into the flowchart under the name
            // SaveManager.Save reads, so a save followed by a load restores it. For example, a
            // saved Day of 3 sets both LoadManager.Day and the flowchart's Day to 3.
            Day = data.Day;
            flowchart.SetIntegerVariable("Day", data.Day);

            Day1 = data.Day1;
            flowchart.SetBooleanVariable("Day1", data.Day1);

            // The key and variable names differ here: the file stores 住職, while the static and
            // flowchart variable are called obousan.
            obousan = data.住職;
            flowchart.SetBooleanVariable("obousan", data.住職);

            Ckitsune = data.きつね;
            flowchart.SetIntegerVariable("Ckitsune", data.きつね);

            Hanakitsune = data.華狐;
            flowchart.SetIntegerVariable("Hanakitsune", data.華狐);

            Nyama = data.山上退場;
            flowchart.SetBooleanVariable("Nyama", data.山上退場);

            fHANA = data.華;
            flowchart.SetBooleanVariable("fHANA", data.華);

            traiNing = data.話術回数制御;
            flowchart.SetBooleanVariable("traiNing", data.話術回数制御);

            Wcomplete = data.話術制覇;
            flowchart.SetBooleanVariable("Wcomplete", data.話術制覇);

            // The three counters go into the statics first and into the flowchart afterwards.
            // Neither group reads the other, so the order of the two groups does not matter.
            syokichi = data.小吉;
            tyukichi = data.中吉;
            daikichi = data.大吉;

            flowchart.SetIntegerVariable("syokichi", data.小吉);
            flowchart.SetIntegerVariable("tyukichi", data.中吉);
            flowchart.SetIntegerVariable("daikichi", data.大吉);


            // These five booleans go only to the flowchart; no static field is assigned from them
            // here.
            flowchart.SetBooleanVariable("Butterfly", data.蝶);

            flowchart.SetBooleanVariable("rabbit", data.兎);

            flowchart.SetBooleanVariable("hawk", data.鷹);

            flowchart.SetBooleanVariable("wolf", data.狼);

            flowchart.SetBooleanVariable("tiger", data.虎);

            // The JSON keys map to V-prefixed names: 花子 to Vhanako, 希 to Vnozomi, 茉莉乃 to Vmarino,
            // 恵美 to Vmegumi and 山上 to Vyamagami.
            Vhanako = data.花子;
            Vnozomi = data.希;
            Vmarino = data.茉莉乃;
            Vmegumi = data.恵美;
            Vyamagami = data.山上;

            flowchart.SetIntegerVariable("Vnozomi", data.希);
            flowchart.SetIntegerVariable("Vhanako", data.花子);
            flowchart.SetIntegerVariable("Vmarino", data.茉莉乃);
            flowchart.SetIntegerVariable("Vmegumi", data.恵美);
            flowchart.SetIntegerVariable("Vyamagami", data.山上);


            // The 27 task statics are filled in PlayerData's declaration order: five fK, six fH,
            // six fM, four fA and six fJ.
            fK1 = data.クソ壱;
            fK2 = data.クソ弐;
            fK3 = data.クソ参;
            fK4 = data.クソ肆;
            fK5 = data.クソ伍;
            fH1 = data.ヒトコワ松壱;
            fH2 = data.ヒトコワ松弐;
            fH3 = data.ヒトコワ竹壱;
            fH4 = data.ヒトコワ竹弐;
            fH5 = data.ヒトコワ梅壱;
            fH6 = data.ヒトコワ梅弐;
            fM1 = data.不思議松壱;
            fM2 = data.不思議松弐;
            fM3 = data.不思議竹壱;
            fM4 = data.不思議竹弐;
            fM5 = data.不思議梅壱;
            fM6 = data.不思議梅弐;
            fA1 = data.洋松壱;
            fA2 = data.洋竹壱;
            fA3 = data.洋梅壱;
            fA4 = data.洋梅弐;
            fJ1 = data.和松壱;
            fJ2 = data.和松弐;
            fJ3 = data.和竹壱;
            fJ4 = data.和竹弐;
            fJ5 = data.和梅壱;
            fJ6 = data.和梅弐;


            // The same 27 values then go into flowchart variables named exactly like the statics.
            flowchart.SetBooleanVariable("fK1", data.クソ壱);
            flowchart.SetBooleanVariable("fK2", data.クソ弐);
            flowchart.SetBooleanVariable("fK3", data.クソ参);
            flowchart.SetBooleanVariable("fK4", data.クソ肆);
            flowchart.SetBooleanVariable("fK5", data.クソ伍);

            flowchart.SetBooleanVariable("fH1", data.ヒトコワ松壱);
            flowchart.SetBooleanVariable("fH2", data.ヒトコワ松弐);
            flowchart.SetBooleanVariable("fH3", data.ヒトコワ竹壱);
            flowchart.SetBooleanVariable("fH4", data.ヒトコワ竹弐);
            flowchart.SetBooleanVariable("fH5", data.ヒトコワ梅壱);
            flowchart.SetBooleanVariable("fH6", data.ヒトコワ梅弐);

            flowchart.SetBooleanVariable("fM1", data.不思議松壱);
            flowchart.SetBooleanVariable("fM2", data.不思議松弐);
            flowchart.SetBooleanVariable("fM3", data.不思議竹壱);
            flowchart.SetBooleanVariable("fM4", data.不思議竹弐);
            flowchart.SetBooleanVariable("fM5", data.不思議梅壱);
            flowchart.SetBooleanVariable("fM6", data.不思議梅弐);

            flowchart.SetBooleanVariable("fA1", data.洋松壱);
            flowchart.SetBooleanVariable("fA2", data.洋竹壱);
            flowchart.SetBooleanVariable("fA3", data.洋梅壱);
            flowchart.SetBooleanVariable("fA4", data.洋梅弐);

            flowchart.SetBooleanVariable("fJ1", data.和松壱);
            flowchart.SetBooleanVariable("fJ2", data.和松弐);
            flowchart.SetBooleanVariable("fJ3", data.和竹壱);
            flowchart.SetBooleanVariable("fJ4", data.和竹弐);
            flowchart.SetBooleanVariable("fJ5", data.和梅壱);
            flowchart.SetBooleanVariable("fJ6", data.和梅弐);



            // UsedK1 to UsedK27 use the same name in PlayerData, in the statics and in the
            // flowchart.
            UsedK1 = data.UsedK1;
            UsedK2 = data.UsedK2;
            UsedK3 = data.UsedK3;
            UsedK4 = data.UsedK4;
            UsedK5 = data.UsedK5;
            UsedK6 = data.UsedK6;
            UsedK7 = data.UsedK7;
            UsedK8 = data.UsedK8;
            UsedK9 = data.UsedK9;
            UsedK10 = data.UsedK10;
            UsedK11 = data.UsedK11;
            UsedK12 = data.UsedK12;
            UsedK13 = data.UsedK13;
            UsedK14 = data.UsedK14;
            UsedK15 = data.UsedK15;
            UsedK16 = data.UsedK16;
            UsedK17 = data.UsedK17;
            UsedK18 = data.UsedK18;
            UsedK19 = data.UsedK19;
            UsedK20 = data.UsedK20;
            UsedK21 = data.UsedK21;
            UsedK22 = data.UsedK22;
            UsedK23 = data.UsedK23;
            UsedK24 = data.UsedK24;
            UsedK25 = data.UsedK25;
            UsedK26 = data.UsedK26;
            UsedK27 = data.UsedK27;


            flowchart.SetBooleanVariable("UsedK1", data.UsedK1);
            flowchart.SetBooleanVariable("UsedK2", data.UsedK2);
            flowchart.SetBooleanVariable("UsedK3", data.UsedK3);
            flowchart.SetBooleanVariable("UsedK4", data.UsedK4);
            flowchart.SetBooleanVariable("UsedK5", data.UsedK5);
            flowchart.SetBooleanVariable("UsedK6", data.UsedK6);
            flowchart.SetBooleanVariable("UsedK7", data.UsedK7);
            flowchart.SetBooleanVariable("UsedK8", data.UsedK8);
            flowchart.SetBooleanVariable("UsedK9", data.UsedK9);
            flowchart.SetBooleanVariable("UsedK10", data.UsedK10);
            flowchart.SetBooleanVariable("UsedK11", data.UsedK11);
            flowchart.SetBooleanVariable("UsedK12", data.UsedK12);
            flowchart.SetBooleanVariable("UsedK13", data.UsedK13);
            flowchart.SetBooleanVariable("UsedK14", data.UsedK14);
            flowchart.SetBooleanVariable("UsedK15", data.UsedK15);
            flowchart.SetBooleanVariable("UsedK16", data.UsedK16);
            flowchart.SetBooleanVariable("UsedK17", data.UsedK17);
            flowchart.SetBooleanVariable("UsedK18", data.UsedK18);
            flowchart.SetBooleanVariable("UsedK19", data.UsedK19);
            flowchart.SetBooleanVariable("UsedK20", data.UsedK20);
            flowchart.SetBooleanVariable("UsedK21", data.UsedK21);
            flowchart.SetBooleanVariable("UsedK22", data.UsedK22);
            flowchart.SetBooleanVariable("UsedK23", data.UsedK23);
            flowchart.SetBooleanVariable("UsedK24", data.UsedK24);
            flowchart.SetBooleanVariable("UsedK25", data.UsedK25);
            flowchart.SetBooleanVariable("UsedK26", data.UsedK26);
            flowchart.SetBooleanVariable("UsedK27", data.UsedK27);

            // The key 恵美とSEX is restored as BE2, both in the static field and in the flowchart.
            BE2 = data.恵美とSEX;
            flowchart.SetBooleanVariable("BE2", data.恵美とSEX);

        }
        else
        {
            // With no file, the statics and flowchart keep whatever values they already had, and
            // this console message is the only sign of it.
            Debug.Log("セーブデータが見つかりませんでした");
        }
    }
}
