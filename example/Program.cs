// Plays the engine's part: builds a loading screen's scene and runs its frames.
using System;
using UnityEngine;

public static class Program {

    public static MonoBehaviour Build(params string[] args)
    {
        // Resets the static scene, level and clock; loadedLevel must be negative, since Send calls
        // nothing once a level is loaded.
        GameObject.scene.Clear();
        Application.loadedLevel = -1;
        Time.time = 0;
        // Constructing a GameObject adds it to the scene, so this object stays findable; the flag
        // is true from three arguments up.
        new GameManager().isOnTournaments = args.Length > 2;
        new AudioManager().MUSIC = new AudioSource();
        foreach (string tag in new[] { "Player", "FakePlayer", "Finish" })
            new GameObject { name = tag, tag = tag };
        if (args[0] == "scene") return new Loading_Scene();
        // A missing or non-numeric second argument throws here.
        return new Loading_Intro { level = int.Parse(args[0]), duration = float.Parse(args[1]) };
    }

    public static void Run(MonoBehaviour script)
    {
        // Each frame is printed at the clock it ran with, then the clock moves a quarter second,
        // until a level loads.
        for (; Application.loadedLevel < 0; Time.time += 0.25f)
        {
            MonoBehaviour.Frame();
            Console.WriteLine($"t={Time.time} bar={script.transform.localScale.x}");
        }
        Console.WriteLine($"level {Application.loadedLevel}, music playing: {AudioManager.instance?.MUSIC.isPlaying}");
        foreach (GameObject o in GameObject.scene)
            Console.WriteLine($"{o.name} x={o.transform.position.x}");
    }

    static void Main(string[] args) => Run(Build(args));
}
