using UnityEngine;

/// <summary>
/// The same typing trial as TypingManager, ending in gOuhi4 and rEsult4.
/// </summary>
public class TypingManager4 : TypingManager
{
    public static bool gOuhi4;
    public static bool rEsult4;

    /// <summary>
    /// The pass of the trial before, read from here by ResultManager.
    /// </summary>
    public static bool gOuhi3;

    // Start is called before the first frame update
    protected override void Start()
    {
        gOuhi3 = TypingManager3.gOuhi3;
        base.Start();
    }

    protected override void Result(bool 合否, bool 結果)
    {
        gOuhi4 = 合否;
        rEsult4 = 結果;
    }
}
