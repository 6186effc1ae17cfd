using UnityEngine;

/// <summary>
/// The same typing trial as TypingManager, ending in gOuhi3 and rEsult3.
/// </summary>
public class TypingManager3 : TypingManager
{
    public static bool gOuhi3;
    public static bool rEsult3;

    /// <summary>
    /// The pass of the trial before, read from here by ResultManager.
    /// </summary>
    public static bool gOuhi2;

    // Start is called before the first frame update
    protected override void Start()
    {
        gOuhi2 = TypingManager2.gOuhi2;
        base.Start();
    }

    protected override void Result(bool 合否, bool 結果)
    {
        gOuhi3 = 合否;
        rEsult3 = 結果;
    }
}
