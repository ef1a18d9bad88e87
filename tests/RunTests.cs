/*
 * Plays level1 through with the scenes RegisterAll sets up: the countdown, the SingePlayerTimer,
 * the finish trigger and what it opens afterwards. Times land in PlayerPrefs under
 * level1CurrentTime and level1BestTime, and in GUIText objects looked up by name. level1's builder
 * is wrapped to count loads, so a reload shows as a rise in loads.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static Scenes;

public class RunTests : Host
{
    int loads;

    public RunTests()
    {
        // The constructor's own load makes loads 1, which the reload checks count on from.
        RegisterAll();
        Engine.Register("level1", () => { loads++; Level1(); });
        Engine.Load("level1");
    }

    [Fact]
    public void ARunIsTimedFromTheCountdownToTheFinishAndSavedAsARecord()
    {
        // A saved best of 9999, the default the save setup writes, is beaten by the 2 s run.
        PlayerPrefs.SetFloat("level1BestTime", 9999f);
        Run(2f);
        Assert.Equal(2f, PlayerPrefs.GetFloat("level1CurrentTime"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("level1BestTime"));
        Assert.Equal("New Record!", Text("CurrentTimeText"));
        Assert.Equal("New Record!", Text("CurrentTimeTextBG"));
        Assert.Equal("best: 2.00", Text("BestTimeText"));
        Assert.Equal("best: 2.00", Text("BestTimeTextBG"));
        Assert.Equal("2.00", Text("TimeText"));
    }

    [Fact]
    public void AFirstRunWithNoSavedBestIsARecord()
    {
        Run(2f);
        Assert.Equal("New Record!", Text("CurrentTimeText"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("level1BestTime"));
    }

    [Fact]
    public void ATimeEqualToTheBestIsNoRecord()
    {
        // A time equal to the saved best keeps the "current:" wording instead of New Record!.
        PlayerPrefs.SetFloat("level1BestTime", 2f);
        Run(2f);
        Assert.Equal("current: 2.00", Text("CurrentTimeText"));
        Assert.Equal("best: 2.00", Text("BestTimeText"));
    }

    [Fact]
    public void AResetBeforeTheFinishReloadsTheLevelAndOneAfterItDoesNot()
    {
        // Before the finish, both P1_ResetToStart and Q reload the level. After Run crosses the
        // finish, Q leaves loads at 3.
        Engine.Press("P1_ResetToStart");
        Engine.Step(0.5f);
        Assert.Equal(2, loads);
        Engine.Press(KeyCode.Q);
        Engine.Step(0.5f);
        Assert.Equal(3, loads);
        Run(1f);
        Engine.Press(KeyCode.Q);
        Engine.Step(0.5f);
        Assert.Equal(3, loads);
    }

    [Fact]
    public void FinishingUnlocksTheNextLevelAndOpensTheEndOfLevelMenu()
    {
        // The cursor is hidden first, so seeing it visible later shows the finish turned it on.
        Cursor.visible = false;
        Engine.Step();
        Finish();
        Assert.Equal("Finish!", Text("FinishText"));
        Assert.Equal("Finish!", Text("FinishTextBG"));
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));
        Assert.True(Named("EndLevelControl").activeSelf);
        // While the end menu is up, the reset, restart points and tooltip objects are off and
        // RetryButton is selected.
        Assert.False(Named("P1PlayerReset").activeSelf || Named("RestartPoints").activeSelf || Named("Player1_tooltip").activeSelf);
        Assert.Same(Named("RetryButton"), Named("EventSystem").GetComponent<EventSystem>().currentSelectedGameObject);
        Assert.True(Cursor.visible);
        Named("FinishTrigger").GetComponent<FinishTrigger>().NextLevel();
        Engine.Step();
        Assert.Equal("level2", ActiveScene);
    }

    [Fact]
    public void TheEndOfLevelChoicesLoadTheirScenes()
    {
        Engine.Step();
        // Retry reloads level1, which shows in loads after two steps.
        Finish().Retry();
        Engine.Step();
        Engine.Step();
        Assert.Equal(2, loads);
        Finish().SelectLevel();
        Engine.Step();
        Assert.Equal("LevelSelect", ActiveScene);

        Engine.Load("level1");
        Engine.Step();
        FinishTrigger last = Named("FinishTrigger").GetComponent<FinishTrigger>();
        // With isLastLevel set, NextLevel goes to LastLevel instead of level2.
        last.isLastLevel = true;
        last.NextLevel();
        Engine.Step();
        Assert.Equal("LastLevel", ActiveScene);

        Engine.Load("level1");
        Engine.Step();
        Named("FinishTrigger").GetComponent<FinishTrigger>().isToLevelSelect = true;
        // With isToLevelSelect, the finish alone moves to LevelSelect after about two seconds:
        // level1 at 1.9 s, LevelSelect at 2.1 s.
        Finish();
        Engine.Run(1.9f);
        Assert.Equal("level1", ActiveScene);
        Engine.Run(0.2f);
        Assert.Equal("LevelSelect", ActiveScene);
    }

    /// <summary>Waits out the countdown, runs for the given time and crosses the finish.</summary>
    void Run(float seconds)
    {
        SingePlayerTimer timer = Named("Timer").GetComponent<SingePlayerTimer>();
        float loaded = Time.time;
        while (!Named("CountDown").GetComponent<CountDown>().hasStarted) Engine.Step(0.5f);
        Assert.Equal(loaded + 3f, Time.time);
        Assert.Equal(0f, timer.currentTime);
        // The run goes in 0.5 s steps. The extra second after the finish checks the timer stopped
        // there; for example, Run(2f) leaves currentTime at 2.
        Engine.Run(seconds, 0.5f);
        Finish();
        Engine.Run(1f, 0.5f);
        Assert.Equal(seconds, timer.currentTime);
    }

    FinishTrigger Finish()
    {
        GameObject finish = Named("FinishTrigger");
        // The finish is reached by the box's collider entering the trigger, followed by one step.
        finish.SendMessage("OnTriggerEnter", Named("Box").GetComponent<Collider>());
        Engine.Step();
        return finish.GetComponent<FinishTrigger>();
    }

    static string Text(string name)
    {
        return Named(name).GetComponent<GUIText>().text;
    }
}
