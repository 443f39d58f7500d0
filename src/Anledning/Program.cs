// The start: does what Unity's editor and Play button do.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

Engine.Load(Program.Scene);
// The loop ends once Application.Quit has set the quit flag, or when input runs out, since
// ReadLine then returns null and the pattern fails.
while (!Application.quit && Console.ReadLine() is { } line)
{
    // Every word of the line that equals a KeyCode name, ignoring case, is held for the whole
    // second, so "Space rightarrow" holds Space and RightArrow, while an empty line releases every
    // key.
    Input.held = new(Enum.GetValues<KeyCode>().Where(k => line.ToLower().Split(' ').Contains($"{k}".ToLower())));
    // One input line is one simulated second: 60 frames of 1/60 s.
    for (int i = 0; i < 60; i++) Engine.Frame(1 / 60f);
    Console.WriteLine($"{GameObject.Find("Points").GetComponent<Text>().text} {Camera.main.orthographicSize:0.##}: " + string.Join(", ",
        Engine.objects.Where(o => o.activeSelf).Select(o => $"{o.name} {o.transform.position.x:0.#} {o.transform.position.y:0.#}")));
}

public partial class Program
{
    /// <summary>
    /// Engine.Load calls this at start and again on every reload, so each call builds all objects
    /// anew.
    /// </summary>
    public static void Scene()
    {
        new GameObject("Camera").AddComponent<Camera>().gameObject.AddComponent<ScreenSize>();
        var jetpack = new GameObject("Jetpack") { tag = "Jetpack" };
        jetpack.AddComponent<Rigidbody>();
        jetpack.AddComponent<Collider>();
        var move = jetpack.AddComponent<Move>();
        (move.myJetPack, move.myFire, move.SpawnBlock) = (jetpack, new("Fire"), new("Spawn Block"));
        Set(move, ("up", KeyCode.Space), ("dashLeft", KeyCode.LeftArrow), ("dashRight", KeyCode.RightArrow), ("fullscreen", KeyCode.F), ("windowed", KeyCode.W));
        var meteor = new GameObject("Meteor");
        // Starts 100 units right of the jetpack, far outside the one-unit distance at which Engine
        // sends OnTriggerEnter.
        meteor.transform.position = new(100, 0);
        meteor.AddComponent<Rigidbody>();
        meteor.AddComponent<Collider>();
        meteor.AddComponent<JetpackDelete>().myJetpack = jetpack;
        var points = new GameObject("Points");
        var falling = points.AddComponent<FallingMeteor>();
        (falling.myMeteor, falling.Texten, falling.myTextTimer2, falling.UIGameOver) = (meteor, points, points.AddComponent<Text>(), new("Game Over"));
        Set(falling, ("ExitKey", KeyCode.Escape), ("Restart", KeyCode.R));
    }

    // Sets private serialized keys, as a scene file does.
    static void Set(MonoBehaviour script, params (string field, KeyCode key)[] keys) =>
        Array.ForEach(keys, k => script.GetType().GetField(k.field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, k.key));
}
