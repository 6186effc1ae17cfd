using UnityEngine;

/// <summary>
/// The same typing trial as TypingManager, ending in gOuhi2 and rEsult2.
/// </summary>
public class TypingManager2 : TypingManager
{
    public static bool gOuhi2;
    public static bool rEsult2;

    // TypingManager2.gOuhi, the pass of the trial before, is TypingManager.gOuhi itself.

    protected override void Result(bool 合否, bool 結果)
    {
        gOuhi2 = 合否;
        rEsult2 = 結果;
    }
}
