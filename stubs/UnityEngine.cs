// Stand-in for the Unity engine: what the loading scripts call, and the player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum ScreenOrientation { LandscapeLeft }

public static class Screen { public static ScreenOrientation orientation; }

public static class Time { public static float time; }

public static class Random {
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application {
    public static int loadedLevel = -1;
    /// <summary>
    /// Only records the index, while Unity's LoadLevel loads the scene and destroys the current
    /// one's objects.
    /// </summary>
    public static void LoadLevel(int level) => loadedLevel = level;
}

public record struct Vector3(float x, float y, float z);

public class Transform { public Vector3 localScale, position; }

public class AudioSource {
    public bool isPlaying;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

// One script per object: a MonoBehaviour is its GameObject.
public class GameObject {
    public static List<GameObject> scene = new();
    public string name, tag;
    public Transform transform = new();
    public GameObject() { name = GetType().Name; scene.Add(this); }
    public T GetComponent<T>() where T : class => this as T;
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
    /// <summary>
    /// Removes at once, while Unity delays destruction to the frame's end.
    /// </summary>
    public static void Destroy(GameObject o) => scene.Remove(o);
}

public class MonoBehaviour : GameObject {
    bool awake;

    public static void Frame()
    {
        foreach (var s in scene.OfType<MonoBehaviour>().ToList())
        {
            if (!s.awake) { s.awake = true; s.Send("Awake"); s.Send("Start"); }
            s.Send("Update");
        }
    }

    void Send(string message)
    {
        if (Application.loadedLevel < 0) GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}
