/*
 * Shows a loading bar that fills along x over `duration` seconds, then loads scene `level`. Start
 * shows the ad banner and records the start time. Update grows the bar, and on timeout stops or
 * restarts music, clears tagged objects for some targets and loads the scene; tournament mode
 * redirects to scene 6.
 */
using UnityEngine;

public class Loading_Intro : MonoBehaviour {

    private float time;

    public int level;
    public float duration;

    void Awake()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // A duration of -1 skips the bar and loads scene 1 at once.
        if (duration == -1f) Application.LoadLevel(1);
    }

    // Use this for initialization
    void Start ()
    {
        AdMobBanner.instance.ShowBanner();
        
        time = Time.time;
        // The bar starts empty; x later holds the elapsed fraction.
        transform.localScale = new Vector3(0, 1, 1);

        
    }

    // Update is called once per frame
    void Update () {
        if (Time.time >= time + duration)
        {
            if (level == 2 && AudioManager.instance != null)
                AudioManager.instance.MUSIC.Stop();
            else if (AudioManager.instance != null && !AudioManager.instance.MUSIC.isPlaying) AudioManager.instance.MUSIC.Play();

            // In tournament mode every target except 16 is replaced by scene 6.
            if (GameObject.Find("GameManager") != null && GameObject.Find("GameManager").GetComponent<GameManager>().isOnTournaments && level != 16)
            {
                foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player"))
                    Destroy(player);
                Application.LoadLevel(6);
            }
            else
            {
                if (level == 1 || level == 0)
                {
                    foreach (GameObject finish in GameObject.FindGameObjectsWithTag("Finish"))
                        Destroy(finish);
                    foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player"))
                        Destroy(player);
                    foreach (GameObject player in GameObject.FindGameObjectsWithTag("FakePlayer"))
                        Destroy(player);
                }
                else if (level == 7)
                {
                    // Players are kept for scene 7 but moved to x 100.
                    foreach (GameObject player in GameObject.FindGameObjectsWithTag("Player"))
                        player.transform.position = new Vector3(100, 0, 0);
                }
                Application.LoadLevel(level);
            }
        }
        else if (Time.time - time < duration && Random.Range(1, 40) < 5)
        {
            Vector3 scale = transform.localScale;
            // 1 second into a 4 second duration gives x 0.25.
            scale.x = (Time.time - time) / duration;
            transform.localScale = scale;
        }
    }
}
