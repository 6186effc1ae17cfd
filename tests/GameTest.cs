using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Fungus;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh, with save.json in a folder of its own; the game's statics keep
/// their values, as in Unity, so a test sets those it relies on.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());

    protected GameTest()
    {
        PlayerLoop.Reset();
        Application.persistentDataPath = folder;
    }

    public void Dispose()
    {
        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, true);
        }
    }

    protected static void Frames(int count, string typed = "")
    {
        for (int i = 0; i < count; i++)
        {
            PlayerLoop.RunFrame(1f / 60, typed);
        }
    }

    protected static void Seconds(float seconds) => Frames((int)Math.Round(seconds * 60));

    protected static string Scene => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;

    protected static Flowchart Flowchart(params (string name, object value)[] variables)
    {
        var flowchart = new GameObject("Flowchart").AddComponent<Flowchart>();
        foreach (var (name, value) in variables)
        {
            if (value is bool b)
            {
                flowchart.SetBooleanVariable(name, b);
            }
            else
            {
                flowchart.SetIntegerVariable(name, (int)value);
            }
        }
        return flowchart;
    }

    /// <summary>
    /// An Inspector field, private ones too, as the scene file wired it.
    /// </summary>
    protected static T Field<T>(object component, string name) =>
        (T)component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(component);

    protected static void ClearFlags(params Type[] types)
    {
        foreach (var field in types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)).Where(f => f.FieldType == typeof(bool)))
        {
            field.SetValue(null, false);
        }
    }

    /// <summary>
    /// The topic cards: in the scene each card object carries a Button.
    /// </summary>
    protected static Button[] Cards(Component screen) => screen.GetType().GetFields()
        .Where(f => f.FieldType == typeof(GameObject) && f.Name != "Panel")
        .Select(f => ((GameObject)f.GetValue(screen)).AddComponent<Button>()).ToArray();

    /// <summary>
    /// The "List" scene: the topic cards with their manager, which plays through an AudioSource.
    /// </summary>
    protected static BtnManager List(Flowchart flowchart)
    {
        var list = Inspector.Create<BtnManager>(flowchart);
        list.gameObject.AddComponent<AudioSource>();
        list.buttons = Cards(list);
        return list;
    }
}
