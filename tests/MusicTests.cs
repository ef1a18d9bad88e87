/*
 * Checks which AudioSource plays what across scene loads, with scene contents registered as
 * builders that Engine.Load runs. In the menu, the menu clip plays on the Permanent object. In a
 * race, the countdown plays its clips as one-shots and Permanent stops. Only after the last
 * countdown clip does the race track start on the Songs object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Scenes;

public class MusicTests : Host
{
    readonly AudioClip menu = new AudioClip(), tick = new AudioClip(), cue = new AudioClip(), track = new AudioClip();

    [Fact]
    public void MenuMusicPlaysOnPermanentUntilARaceCountsDownToItsTrack()
    {
        // Race is entered through SceneManager.LoadScene, and the Permanent source from Menu is
        // read again afterwards.
        Engine.buildList = new[] { "Menu", "LevelSelect", "Hub", "Race" };
        Engine.Register("Menu", () =>
        {
            AudioSource permanent = Make<AudioSource>("Permanent");
            permanent.gameObject.AddComponent<NumberOfPlayers>();
            Engine.Set(permanent.gameObject.AddComponent<SoundManager>(), "musicSource", permanent);
            Engine.Set(permanent.GetComponent<SoundManager>(), "menuClip", menu);
        });
        Engine.Register("Race", () =>
        {
            Songs("Songs", "race", true, "raceClip", new[] { track });
            CountDownTune tune = Make<CountDownTune>("CountDownTune", "CountDown1Clip", tick, "CountDown2Clip", cue);
            tune.musicSource = tune.gameObject.AddComponent<AudioSource>();
        });
        Engine.Load("Menu");
        Engine.Step();
        AudioSource permanent = GameObject.Find("Permanent").GetComponent<AudioSource>();
        Assert.True(permanent.isPlaying);
        Assert.Same(menu, permanent.clip);

        SceneManager.LoadScene("Race");
        Engine.Step();
        // Half a second into the race Permanent has stopped and one tick has sounded. Two seconds
        // later there are three ticks and still no race music.
        Engine.Run(0.5f);
        Assert.False(permanent.isPlaying);
        AudioSource tune = GameObject.Find("CountDownTune").GetComponent<AudioSource>(), songs = GameObject.Find("Songs").GetComponent<AudioSource>();
        Assert.Equal(new[] { tick }, tune.oneShots);
        Engine.Run(2f);
        Assert.Equal(new[] { tick, tick, tick }, tune.oneShots);
        Assert.False(songs.isPlaying);
        // A second later the cue follows the third tick, and the Songs source starts its only race
        // clip, track.
        Engine.Run(1f);
        Assert.Equal(new[] { tick, tick, tick, cue }, tune.oneShots);
        Assert.True(songs.isPlaying);
        Assert.Same(track, songs.clip);
    }

    [Fact]
    public void AMenuSceneStartsTheMenuClipOnlyWhenNothingPlays()
    {
        Engine.buildList = new[] { "Menu", "LevelSelect" };
        Engine.Load("LevelSelect");
        AudioSource permanent = Make<AudioSource>("Permanent");
        Songs("Songs");
        Engine.Step();
        Assert.True(permanent.isPlaying);
        Assert.Same(menu, permanent.clip);

        // Swapping Permanent's clip to track and adding a second SongManager leaves track in
        // place, so a playing source is not switched back to the menu clip.
        permanent.clip = track;
        Songs("MoreSongs");
        Engine.Step();
        Assert.Same(track, permanent.clip);
    }

    void Songs(string name, params object[] inspector)
    {
        // The inspector pairs go through Make; musicSource and menuClip are then set on the
        // created component.
        SongManager songs = Make<SongManager>(name, inspector);
        songs.musicSource = songs.GetComponent<AudioSource>();
        songs.menuClip = menu;
    }
}
