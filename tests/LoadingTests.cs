/*
 * Checks the bar scale, the loaded level, the music state and which tagged objects remain after
 * Program runs a loading script. Each case starts from Build, which resets the shared scene, level
 * and clock.
 */
using UnityEngine;
using Xunit;

public class LoadingTests {

    // 300 frames all but surely redraw the bar.
    [Theory]
    [InlineData("scene", 1.5f, 0.5f, 1)]
    [InlineData("5 4", 2, 0.5f, 5)]
    [InlineData("5 -1", 0, 0, 1)]
    public void BarFillsThenLevelLoads(string args, float time, float bar, int level)
    {
        var script = Program.Build(args.Split(' '));
        // The first frame runs Awake and Start while the clock is still 0.
        MonoBehaviour.Frame();
        Time.time = time;
        // The clock does not move here, so all 300 frames see the same time.
        for (int i = 0; i < 300; i++) MonoBehaviour.Frame();
        Assert.Equal(bar, script.transform.localScale.x);
        Program.Run(script);
        Assert.Equal(level, Application.loadedLevel);
    }

    [Theory]
    [InlineData("2", true, false)]
    [InlineData("5", false, true)]
    [InlineData("2", false, null)]
    public void MusicStopsForLevel2Only(string level, bool playing, bool? after)
    {
        var intro = Program.Build(level, "1");
        GameObject.Find("AudioManager").GetComponent<AudioManager>().MUSIC.isPlaying = playing;
        // Only an Awake during Run can set instance again.
        AudioManager.instance = null;
        // With the object gone, its Awake never runs, so instance stays null.
        if (after == null) GameObject.Destroy(GameObject.Find("AudioManager"));
        Program.Run(intro);
        Assert.Equal(after, AudioManager.instance?.MUSIC.isPlaying);
    }

    [Theory]
    [InlineData("5 1 tournament", 6, "FakePlayer0 Finish0")]
    [InlineData("16 1 tournament", 16, "Player0 FakePlayer0 Finish0")]
    [InlineData("0 1", 0, "")]
    [InlineData("7 1", 7, "Player100 FakePlayer0 Finish0")]
    public void PlayersClearedOrMoved(string args, int level, string left)
    {
        Program.Run(Program.Build(args.Split(' ')));
        Assert.Equal(level, Application.loadedLevel);
        // Untagged objects drop out, and each name is joined to its x position, so "Player100" is
        // Player at x 100.
        Assert.Equal(left, string.Join(" ", GameObject.scene.FindAll(o => o.tag != null).ConvertAll(o => o.name + o.transform.position.x)));
    }
}
