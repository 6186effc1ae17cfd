/*
 * Drives the game's screens through the player loop: each test builds a scene's components with
 * Inspector.Create, seeds a Flowchart and the static flags it needs, runs frames or seconds of
 * game time, then checks labels, panels, played clips, fade alpha and the scene that SceneManager
 * reports. Time counts in 1/60 s frames, so Seconds(0.95) followed by Seconds(0.1) brackets a step
 * due at 1 s. Scene reads null until the first load, and a load destroys every object made before
 * it.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : GameTest
{
    /// <summary>
    /// The route flags that ChangeSceneS must set: 27, as many as the cards counted in TopicCards.
    /// </summary>
    static readonly string[] Routes =
    {
        "fK1", "fK2", "fK3", "fK4", "fK5", "fH1", "fH2", "fH3", "fH4", "fH5", "fH6", "fM1", "fM2", "fM3",
        "fM4", "fM5", "fM6", "fA1", "fA2", "fA3", "fA4", "fJ1", "fJ2", "fJ3", "fJ4", "fJ5", "fJ6",
    };

    [Theory]
    [InlineData(false, "Bukatsu _D1")]
    [InlineData(true, "Bukatsu_noYama")]
    public void TopicCards(bool nyama, string club)
    {
        // Statics outlive each test, so the card and story flags are cleared before the three maps
        // are opened.
        ClearFlags(typeof(StoryManager), typeof(BtnManager));
        StoryManager.mFk1 = StoryManager.mFk2 = StoryManager.mFk3 = true;
        VariableManager.mBukatsu = true;
        var flowchart = Flowchart(("syokichi", 2), ("tyukichi", 1), ("daikichi", 0), ("Butterfly", true), ("rabbit", true),
            ("UsedK2", true), ("Nyama", nyama));
        var list = List(flowchart);
        var audio = list.GetComponent<AudioSource>();
        // One frame runs the manager's Start and first Update before anything is checked.
        Frames(1);

        var stamps = typeof(BtnManager).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Where(f => f.Name.StartsWith("使用済みスタンプ"));
        // Only the stamp for K2 shows, matching UsedK2 as the one used flag.
        Assert.Equal(new[] { "使用済みスタンプK2" }, stamps.Where(f => ((GameObject)f.GetValue(list)).activeSelf).Select(f => f.Name));
        // Of the 27 cards, only the three whose map flags mFk1 to mFk3 are set can be clicked.
        Assert.Equal(new[] { "クソ壱", "クソ弐", "クソ参" }, list.buttons.Where(b => b.interactable).Select(b => b.name));
        Assert.Equal(27, list.buttons.Length);
        // syokichi 2, tyukichi 1 and daikichi 0 read as "2", "1", "0"; only Butterfly and rabbit
        // are set, so only 蝶 and 兎 show.
        Assert.Equal(new[] { "2", "1", "0", "蝶", "兎", "", "", "" },
            new[] { "少吉va", "中吉va", "大吉va", "蝶", "兎", "鷹", "狼", "虎" }.Select(f => Field<TextMeshProUGUI>(list, f).text));
        Assert.False(list.Panel.activeSelf);
        // Expected true with VariableManager.mBukatsu set above.
        Assert.True(flowchart.GetBooleanVariable("Bukatsu"));

        var guide = Field<TextMeshProUGUI>(list, "Guide");
        list.OnMouseOver1();
        Assert.True(list.Panel.activeSelf);
        Assert.Equal("【クソ壱】話術レベル蝶\n\n一人を除いて効果なし", guide.text);
        list.OnMouseExit();
        Assert.False(list.Panel.activeSelf);
        Assert.Equal("", guide.text);

        // A used card, and a card that the map has not opened, change nothing.
        list.クソ弐.GetComponent<Button>().Click();
        list.ヒトコワ梅壱.GetComponent<Button>().Click();
        // The two clicks leave exactly one played clip and no K2 flag, and the used card stays
        // alive.
        Assert.Single(audio.played);
        Assert.False(flowchart.GetBooleanVariable("K2"));
        Assert.True(list.クソ弐);

        var card = list.クソ壱.GetComponent<Button>();
        // The opened card plays ClickSound, sets K1 and is destroyed; the repeat click plays
        // nothing, since Button.Click skips a destroyed object.
        card.Click();
        Assert.Equal(list.ClickSound, audio.played.Last());
        Assert.True(flowchart.GetBooleanVariable("K1"));
        Assert.False(list.クソ壱);
        card.Click();
        Assert.Equal(2, audio.played.Count);

        // The fade starts about 1 s after the click: alpha is still 1 at 0.95 s and partway at
        // 1.05 s.
        Seconds(0.95f);
        Assert.Equal(1f, list.canvasGroup.alpha);
        // A second card, clicked while the scene changes, sets no flag and starts no second fade or load.
        list.クソ参.GetComponent<Button>().Click();
        Assert.False(flowchart.GetBooleanVariable("K3"));
        Seconds(0.1f);
        Assert.InRange(list.canvasGroup.alpha, 0.01f, 0.99f);
        Seconds(1);
        Assert.Equal(0f, list.canvasGroup.alpha);
        // Summed up, the scene is still unloaded at 4.95 s and is the club scene at 5.05 s; Nyama
        // decides which club.
        Seconds(2.9f);
        Assert.Null(Scene);
        Seconds(0.1f);
        Assert.Equal(club, Scene);
        // A load destroys every object, so this one surviving another second shows that no second
        // load was queued.
        var next = new GameObject(club);
        Seconds(1);
        Assert.True(next);
    }

    [Fact]
    public void ItemPanel()
    {
        var guide = Inspector.Create<GuideManager>(Flowchart(("fK1", true), ("fH3", true), ("syokichi", 5), ("hawk", true)));
        var cards = Cards(guide);
        var panel = Field<GameObject>(guide, "Panel_item");
        // After a frame the panel is still hidden; it opens only on ItemOn.
        Frames(1);
        Assert.False(panel.activeSelf);

        guide.ItemOn();
        Assert.True(panel.activeSelf);
        // With syokichi 5 and hawk set, the counts read "5", "0", "0" and 鷹 shows.
        Assert.Equal(new[] { "5", "0", "0", "蝶", "兎", "鷹", "", "" },
            new[] { "少吉va", "中吉va", "大吉va", "蝶", "兎", "鷹", "狼", "虎" }.Select(f => Field<TextMeshProUGUI>(guide, f).text));
        Assert.Equal(new[] { "クソ壱", "ヒトコワ竹壱" }, cards.Where(b => b.interactable).Select(b => b.name));

        guide.ItemOff();
        Assert.False(panel.activeSelf);
    }

    /// <summary>
    /// The day comes from the scene before: its DayManager's frame, or LoadManager after a load.
    /// </summary>
    [Theory]
    [InlineData(2, false, "２日目", "Search(day2)")]
    [InlineData(1, true, "１日目", "Scene3")]
    [InlineData(3, false, "３日目", "END")]
    public void DayCard(int day, bool loaded, string label, string next)
    {
        // After a load the day comes in through LoadManager.Day; otherwise that is zeroed and
        // DayManager must supply it.
        LoadManager.Day = loaded ? day : 0;
        // Zeroed so that a day left by another test cannot show.
        DayManager.mDay = 0;
        if (!loaded)
        {
            Inspector.Create<DayManager>(Flowchart(("Day", day)));
            Frames(1);
        }
        // The load happens at the end of the next frame and destroys the DayManager, so only
        // statics carry the day into the Day scene.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Day");
        Frames(1);

        var fade = Inspector.Create<FadeInOut>();
        var audio = fade.gameObject.AddComponent<AudioSource>();
        Frames(1);
        Assert.Equal(label, Field<TextMeshProUGUI>(fade, "day").text);
        // Counted from the first frame, the sound starts and the card is fully shown between 0.95
        // s and 1.05 s.
        Seconds(0.95f);
        Assert.Empty(audio.played);
        Seconds(0.1f);
        Assert.Equal(1f, fade.canvasGroup.alpha);
        Assert.True(audio.isPlaying);
        // It holds to 4.95 s, is gone by 6.05 s, and the next scene loads between 7.9 s and 8 s;
        // day 3 leads to END.
        Seconds(3.9f);
        Assert.Equal(1f, fade.canvasGroup.alpha);
        Seconds(1.1f);
        Assert.Equal(0f, fade.canvasGroup.alpha);
        Seconds(1.85f);
        Assert.Equal("Day", Scene);
        Seconds(0.1f);
        Assert.Equal(next, Scene);
    }

    [Fact]
    public void NoDayNoCard()
    {
        LoadManager.Day = DayManager.mDay = 0;
        var fade = Inspector.Create<FadeInOut>();
        var audio = fade.gameObject.AddComponent<AudioSource>();
        // With no day from either source the card shows no label, plays nothing and never leaves
        // the scene.
        Seconds(9);

        Assert.Equal("", Field<TextMeshProUGUI>(fade, "day").text);
        Assert.Equal(1f, fade.canvasGroup.alpha);
        Assert.Empty(audio.played);
        Assert.Null(Scene);
    }

    [Fact]
    public void GameOverFadesIn()
    {
        var over = Inspector.Create<GameOverManager>();
        Frames(1);
        // Alpha starts near 0 after the first frame and reaches 1 within 10 s.
        Assert.InRange(over.canvasGroup.alpha, 0f, 0.01f);
        Seconds(10);
        Assert.Equal(1f, over.canvasGroup.alpha);
    }

    [Fact]
    public void QuitRaisesQuitting()
    {
        bool quitting = false;
        System.Action quit = () => quitting = true;
        Application.quitting += quit;
        Inspector.Create<GameEnd>().Quit();
        // Application.quitting is static and would keep the handler for later tests, so it is
        // removed before the assertion can throw.
        Application.quitting -= quit;
        Assert.True(quitting);
    }

    [Fact]
    public void MapScreen()
    {
        var flowchart = Flowchart(("mOve", 3), ("syokichi", 1), ("tyukichi", 2), ("daikichi", 3), ("fK2", true));
        var map = Inspector.Create<SceneMoveStatus>(flowchart);
        var moves = Field<TextMeshProUGUI>(map, "移動回数");
        Frames(1);
        Assert.Equal("あと3回", moves.text);
        // Raising mOve to 7 after the first frame leaves "あと3回", so the count is read once, not
        // each frame.
        flowchart.SetIntegerVariable("mOve", 7);
        Frames(1);
        Assert.Equal("あと3回", moves.text);

        var panel = Field<GameObject>(map, "Panel");
        map.tuTrialOff();
        Assert.False(panel.activeSelf);
        map.tuTrialOn();
        Assert.True(panel.activeSelf);

        map.ChangeSceneS();
        // ChangeSceneS copies syokichi 1, tyukichi 2 and daikichi 3 to the statics and sets every
        // route flag before queueing List.
        Assert.Equal((1, 2, 3), (SceneMoveStatus.mSyokichi, SceneMoveStatus.mTyukichi, SceneMoveStatus.mDaikichi));
        Assert.All(Routes, route => Assert.True(flowchart.GetBooleanVariable(route)));
        Frames(1);
        Assert.Equal("List", Scene);

        // The List load destroyed map's object, but its methods still run as plain calls, so the
        // same component queues the next scenes.
        map.ChangeSceneT();
        Frames(1);
        Assert.Equal("Wajutsu", Scene);
        map.ChangeSceneM();
        Frames(1);
        Assert.Equal("Bukatsu", Scene);
    }

    [Fact]
    public void Status()
    {
        var flowchart = Flowchart(("Vmegumi", 1), ("Vnozomi", 2), ("Vhanako", 3), ("Vmarino", 4), ("Vyamagami", 5), ("Day", 2));
        var status = Inspector.Create<Status>(flowchart);
        var manager = Inspector.Create<StatusManager>();
        Inspector.Create<VariableManager>(flowchart);
        var panel = Field<GameObject>(manager, "Panel");
        // StatusManager gets no flowchart, yet its labels show the flowchart's values; two frames
        // run because in each frame it updates before the VariableManager created after it.
        Frames(2);

        // a to e show Vnozomi, Vhanako, Vmegumi, Vmarino, Vyamagami: with 1 to 5 set in name
        // order, that reads 2, 3, 1, 4, 5.
        Assert.Equal(new[] { "2", "3", "1", "4", "5" }, new[] { status.a, status.b, status.c, status.d, status.e }.Select(l => l.text));
        Assert.Equal(new[] { "1", "2", "3", "4", "5" },
            new[] { "Megumi", "Nozomi", "Hanako", "Marino", "Yamagami" }.Select(n => Field<TextMeshProUGUI>(manager, "ステータス_" + n).text));
        Assert.False(panel.activeSelf);
        manager.StatusOn();
        Assert.True(panel.activeSelf);
        manager.StatusOff();
        Assert.False(panel.activeSelf);
        status.statusOut();
        Assert.False(status.ステータス.activeSelf);
        status.statusIn();
        Assert.True(status.ステータス.activeSelf);

        // With Day 2, ChangeSceneM queues no load; once Day is 1 and two frames pass, it loads
        // "Bukatsu _D1".
        manager.ChangeSceneM();
        Frames(1);
        Assert.Null(Scene);
        flowchart.SetIntegerVariable("Day", 1);
        Frames(2);
        manager.ChangeSceneM();
        Frames(1);
        Assert.Equal("Bukatsu _D1", Scene);
    }

    [Fact]
    public void StoryRelaysToTheCards()
    {
        ClearFlags(typeof(StoryManager), typeof(BtnManager));
        // K3 is set only on BtnManager's static; a frame later the story's flowchart shows it.
        BtnManager.K3 = true;
        var flowchart = Flowchart(("fK1", true), ("syokichi", 4));
        var story = Inspector.Create<StoryManager>(flowchart);
        Frames(1);
        Assert.True(flowchart.GetBooleanVariable("K3"));
        Assert.True(StoryManager.mFk1);
        Assert.Equal(4, StoryManager.mSyokichi);

        story.ChangeSceneKowai();
        Frames(1);
        Assert.Equal("List", Scene);
        // The list gets an empty flowchart, so クソ壱 can only open through StoryManager.mFk1.
        var list = List(Flowchart());
        Frames(1);
        Assert.True(list.クソ壱.GetComponent<Button>().interactable);

        // story's object was destroyed by the List load, yet sStart still queues its scene.
        story.sStart();
        Frames(1);
        Assert.Equal("Bukatsu _D1", Scene);
    }

    [Fact]
    public void SmallControls()
    {
        var say = Inspector.Create<SayDialogErace>();
        var tutorial = Inspector.Create<TutorialManager>();
        var click = Inspector.Create<ClickSound>();
        var audio = click.gameObject.AddComponent<AudioSource>();
        audio.clip = new AudioClip();
        // One frame runs each component's Start before the toggles are checked.
        Frames(1);

        say.SDI();
        Assert.False(Field<GameObject>(say, "Panel").activeSelf);
        say.SDO();
        Assert.True(Field<GameObject>(say, "Panel").activeSelf);
        tutorial.tuTrialOff();
        Assert.False(Field<GameObject>(tutorial, "Panel").activeSelf);
        tutorial.tuTrialOn();
        Assert.True(Field<GameObject>(tutorial, "Panel").activeSelf);
        click.PlayStart();
        // PlayStart plays the source's own clip, once.
        Assert.Equal(new[] { audio.clip }, audio.played);

        Inspector.Create<SceneMove>().ChangeSceneStatus();
        Frames(1);
        Assert.Equal("List", Scene);
    }
}
