/*
 * Checks the round trip of save.json: SaveManager writes a flowchart's variables under
 * Application.persistentDataPath, and LoadManager reads them back into its own flowchart and into
 * its static fields. A second case shows that with no file, Load only prints a message and changes
 * neither.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveLoadTests : GameTest
{
    [Fact]
    public void SaveThenLoadPutsTheVariablesBack()
    {
        // Seven variables of both kinds, none at its default, so a value that the load leaves
        // untouched makes an assertion fail.
        var save = Inspector.Create<SaveManager>(Flowchart(("Day", 2), ("syokichi", 3), ("Butterfly", true), ("fK1", true),
            ("UsedK5", true), ("Vmegumi", 4), ("BE2", true)));
        save.Save();
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "save.json")));

        // Statics keep their value across tests, so Day is zeroed first; the check on
        // LoadManager.Day below then shows that the load set it.
        LoadManager.Day = 0;
        // No flowchart is given, so every value asserted below has to come from save.json.
        var load = Inspector.Create<LoadManager>();
        load.Load();

        var flowchart = load.flowchart;
        Assert.Equal(2, flowchart.GetIntegerVariable("Day"));
        Assert.Equal(3, flowchart.GetIntegerVariable("syokichi"));
        Assert.True(flowchart.GetBooleanVariable("Butterfly"));
        Assert.True(flowchart.GetBooleanVariable("fK1"));
        Assert.True(flowchart.GetBooleanVariable("UsedK5"));
        Assert.Equal(4, flowchart.GetIntegerVariable("Vmegumi"));
        Assert.True(flowchart.GetBooleanVariable("BE2"));
        // fK2 was never saved, so it reads as false, an unset name's default.
        Assert.False(flowchart.GetBooleanVariable("fK2"));
        Assert.Equal(2, LoadManager.Day);
        Assert.Equal(3, LoadManager.syokichi);
        Assert.True(LoadManager.fK1);
        Assert.True(LoadManager.UsedK5);
        Assert.Equal(4, LoadManager.Vmegumi);
        Assert.True(LoadManager.BE2);
    }

    [Fact]
    public void LoadWithoutSaveChangesNothing()
    {
        // Nothing is saved here, and GameTest gives each test a fresh folder, so save.json is
        // missing.
        LoadManager.Day = 5;
        var load = Inspector.Create<LoadManager>(Flowchart(("Day", 5)));
        // The console is captured to look for the message, and restored in finally so that a
        // throwing Load leaves later output going to the real console.
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            load.Load();
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Contains("セーブデータが見つかりませんでした", output.ToString());
        // The flowchart and the static both still hold 5.
        Assert.Equal(5, load.flowchart.GetIntegerVariable("Day"));
        Assert.Equal(5, LoadManager.Day);
    }
}
