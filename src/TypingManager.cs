using UnityEngine;
using TMPro;

/// <summary>
/// The 話術 typing trial of the "Wajutsu" scene. The phrases are typed one after another before
/// CountTime runs out; gOuhi is the pass (合否) and rEsult says the trial has ended. The m copies are
/// what the next scene reads through VariableMove.
/// </summary>
public class TypingManager : MonoBehaviour
{
    public static bool gOuhi;
    public static bool rEsult;

    public static bool mgOuhi;
    public static bool mrEsult;

    /// <summary>
    /// Shows the rest of the phrase still to type.
    /// </summary>
    public TextMeshProUGUI TextTyping;

    public string[] phrases = { "kaidan", "gakkou", "yuurei" };

    int phrase;
    string rest;
    bool ended;

    // Start is called before the first frame update
    protected virtual void Start()
    {
        ended = false;
        Result(false, false);
        phrase = 0;
        rest = phrases[phrase];
        TextTyping.text = rest;
    }

    // Update is called once per frame
    void Update()
    {
        // Once there is a result, the trial is over and nothing changes any more.
        if (ended)
        {
            return;
        }

        // Each typed character that is the next one of the phrase takes it off; any other is ignored.
        foreach (char c in Input.inputString)
        {
            if (c != rest[0])
            {
                continue;
            }
            rest = rest.Substring(1);
            if (rest.Length == 0)
            {
                phrase++;
                if (phrase == phrases.Length)
                {
                    ended = true;
                    Result(true, true);
                    break;
                }
                rest = phrases[phrase];
            }
        }

        if (!ended && CountTime.CountDownTime < 0)
        {
            ended = true;
            Result(false, true);
        }
        TextTyping.text = rest;
    }

    /// <summary>
    /// Each later trial ends in its own statics instead.
    /// </summary>
    protected virtual void Result(bool 合否, bool 結果)
    {
        gOuhi = 合否;
        rEsult = 結果;
        mgOuhi = gOuhi;
        mrEsult = rEsult;
    }
}
