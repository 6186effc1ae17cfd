// The example plays the Unity player's part for the game's scripts: it builds each scene's objects
// in code, wires their Inspector fields as the scene file would, runs the player loop at 1/60 s
// frames, and delivers a player's keys, hovers and clicks. Every result it prints comes from src/.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Fungus;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

bool quit = false;
Application.quitting += () => quit = true;

// 1. "Wajutsu": the typing trial, typed a key every 1/6 s with one wrong key among the phrases.
SceneManager.LoadScene("Wajutsu");
Frame();
var wajutsu = NewFlowchart();
var count = Inspector.Create<CountTime>();
var typing = Inspector.Create<TypingManager>();
Inspector.Create<ResultManager>(wajutsu);
Frame();
Console.WriteLine($"{count.TextCountDown.text}, to type: {typing.TextTyping.text}");
var keys = string.Concat(typing.phrases).Insert(3, "q");
foreach (char key in keys)
{
    Frame(key.ToString());
    for (int i = 0; i < 9; i++)
    {
        Frame();
    }
    Console.WriteLine($"key '{key}': {count.TextCountDown.text}, to type: {typing.TextTyping.text}");
}
Frame();
Console.WriteLine($"rEsult = {wajutsu.GetBooleanVariable("rEsult")}, gOuhi = {wajutsu.GetBooleanVariable("gOuhi")}");

// 2. "List": the topic cards, with クソ壱 opened on the map.
SceneManager.LoadScene("List");
Frame();
StoryManager.mFk1 = true;
var listFlowchart = NewFlowchart();
listFlowchart.SetIntegerVariable("syokichi", 1);
listFlowchart.SetBooleanVariable("Butterfly", true);
var list = Inspector.Create<BtnManager>(listFlowchart);
list.gameObject.AddComponent<AudioSource>();
list.buttons = typeof(BtnManager).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name != "Panel")
    .Select(f => ((GameObject)f.GetValue(list)).AddComponent<Button>()).ToArray();
Frame();
Console.WriteLine("interactable cards: " + string.Join(", ", list.buttons.Where(b => b.interactable).Select(b => b.name)));
list.OnMouseOver1();
Console.WriteLine("hint on クソ壱: " + Field<TMPro.TextMeshProUGUI>(list, "Guide").text.Replace("\n", " / "));
list.OnMouseExit();
list.クソ壱.GetComponent<Button>().Click();
int frames = 0;
while (SceneManager.GetActiveScene().name == "List")
{
    Frame();
    frames++;
}
Console.WriteLine($"{frames / 60f:0.00} s after the click, scene \"{SceneManager.GetActiveScene().name}\" is loaded");

// 3. Save, then load into a fresh flowchart.
var played = NewFlowchart();
played.SetIntegerVariable("Day", 1);
played.SetIntegerVariable("syokichi", 1);
played.SetBooleanVariable("Butterfly", true);
played.SetBooleanVariable("fK1", true);
Inspector.Create<SaveManager>(played).Save();
Console.WriteLine("saved to " + Path.Combine(Application.persistentDataPath, "save.json"));
var loaded = Inspector.Create<LoadManager>();
loaded.Load();
Console.WriteLine($"loaded: Day = {loaded.flowchart.GetIntegerVariable("Day")}, syokichi = {loaded.flowchart.GetIntegerVariable("syokichi")}, " +
    $"Butterfly = {loaded.flowchart.GetBooleanVariable("Butterfly")}, fK1 = {loaded.flowchart.GetBooleanVariable("fK1")}");

// 4. GameEnd.Quit ends the run.
var end = Inspector.Create<GameEnd>();
Frame();
end.Quit();
Console.WriteLine(quit ? "Application.quitting: the run ends" : "the run did not end");
return quit ? 0 : 1;

static void Frame(string typed = "") => PlayerLoop.RunFrame(1f / 60, typed);

static Flowchart NewFlowchart() => new GameObject("Flowchart").AddComponent<Flowchart>();

static T Field<T>(object component, string name) =>
    (T)component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(component);
