/*
 * Tests run a typing trial end to end. Each test builds the scene with Wajutsu, feeds typed text
 * frame by frame, and checks the shown phrase and the result flags on the shared flowchart.
 */
using Fungus;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TypingTests : GameTest
{
    /// <summary>
    /// ResultManager is created on this flowchart, so the tests read its result variables here.
    /// </summary>
    readonly Flowchart flowchart = Flowchart();
    CountTime count;
    TypingManager typing;

    /// <summary>
    /// The "Wajutsu" scene with the trial T on the phrases "abc" and "de".
    /// </summary>
    void Wajutsu<T>() where T : TypingManager, new()
    {
        count = Inspector.Create<CountTime>();
        typing = Inspector.Create<T>();
        typing.phrases = new[] { "abc", "de" };
        Inspector.Create<ResultManager>(flowchart);
        // One frame runs first so the countdown and the first phrase are shown before any test
        // checks them.
        Frames(1);
    }

    [Fact]
    public void TypingEveryPhrasePasses()
    {
        Wajutsu<TypingManager>();
        Assert.Equal("残り30秒", count.TextCountDown.text);
        Assert.Equal("abc", typing.TextTyping.text);

        Frames(1, "ab");
        // A wrong key between "ab" and "c" still leads on to "de", so a typo does not reset the
        // phrase.
        Frames(1, "x");
        Frames(1, "c");
        Assert.Equal("de", typing.TextTyping.text);

        Frames(1, "de");
        Frames(1);
        Assert.True(flowchart.GetBooleanVariable("rEsult"));
        Assert.True(flowchart.GetBooleanVariable("gOuhi"));

        // Once passed, more typing leaves the text unchanged and the static pass flag stays true.
        var shown = typing.TextTyping.text;
        Frames(1, "abc");
        Assert.Equal(shown, typing.TextTyping.text);
        Assert.True(TypingManager.gOuhi);
    }

    [Fact]
    public void RunningOutOfTimeFails()
    {
        Wajutsu<TypingManager>();
        // 31 seconds is past the 30-second countdown, so the trial ends with rEsult true and gOuhi
        // false.
        Seconds(31);

        Assert.True(flowchart.GetBooleanVariable("rEsult"));
        Assert.False(flowchart.GetBooleanVariable("gOuhi"));
        Assert.Equal("abc", typing.TextTyping.text);
    }

    [Fact]
    public void ALaterTrialEndsInItsOwnResults()
    {
        // The static flags are preset so the test shows that TypingManager3 sets its own flags and
        // leaves rEsult false.
        TypingManager.rEsult = false;
        TypingManager2.gOuhi2 = true;
        TypingManager3.gOuhi2 = false;
        Wajutsu<TypingManager3>();
        Frames(1, "abc");
        Frames(1, "de");
        Frames(1);

        Assert.True(TypingManager3.gOuhi2);
        Assert.True(flowchart.GetBooleanVariable("rEsult3"));
        Assert.True(flowchart.GetBooleanVariable("gOuhi3"));
        Assert.False(flowchart.GetBooleanVariable("rEsult"));
    }

    [Fact]
    public void ThePassReachesTheNextScene()
    {
        Wajutsu<TypingManager>();
        Frames(1, "abcde");
        SceneManager.LoadScene("Search(day2)");
        Frames(1);

        // VariableMove is created after the scene load and should carry the passed flags into its
        // own flowchart.
        var next = Inspector.Create<VariableMove>();
        Frames(1);

        Assert.True(next.flowchart.GetBooleanVariable("gOuhi"));
        Assert.True(next.flowchart.GetBooleanVariable("rEsult"));
    }
}
