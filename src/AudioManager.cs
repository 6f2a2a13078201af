/*
 * Keeps the music source and publishes itself as instance on Awake.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

    public static AudioManager instance;
    public AudioSource MUSIC;

    void Awake()
    {
        instance = this;
    }
}
