using UnityEngine;

/// <summary>
/// The same typing trial as TypingManager, ending in gOuhi5 and rEsult5.
/// </summary>
public class TypingManager5 : TypingManager
{
    public static bool gOuhi5;
    public static bool rEsult5;

    /// <summary>
    /// The pass of the trial before, read from here by ResultManager.
    /// </summary>
    public static bool gOuhi4;

    // Start is called before the first frame update
    protected override void Start()
    {
        gOuhi4 = TypingManager4.gOuhi4;
        base.Start();
    }

    protected override void Result(bool 合否, bool 結果)
    {
        gOuhi5 = 合否;
        rEsult5 = 結果;
    }
}
