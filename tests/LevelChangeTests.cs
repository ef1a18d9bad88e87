/*
 * Drives the level-change triggers. A trigger message, or an automatic start, begins a fade on the
 * Fading object. The scene switches only after the fade has run, as read from fader.alpha and the
 * active scene name. PlayerPrefs decide whether a story level is open, and each loader answers
 * only its own player's interact button.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class LevelChangeTests : Host
{
    [Fact]
    public void HoldingInteractAtAnOpenStoryLevelFadesThenLoadsIt()
    {
        // A value of 1 under level3 marks the level open; the locked test leaves it unset.
        PlayerPrefs.SetInt("level3", 1);
        Fading fader = Make<Fading>("Fader");
        GameObject door = Make<LevelLoader>("Level3", "levelToLoad", "level3", "levelNumber", "3", "isStoryMode", true).gameObject;
        Engine.Step();
        Engine.Press("P1_Interact");
        door.SendMessage("OnTriggerStay", TaggedCollider("Player1", "Player1"));
        // At 0.1 s after the interact the fade has begun but Test is still active; by 0.2 s level3
        // is loaded.
        Engine.Run(0.1f);
        Assert.True(fader.alpha > 0);
        Assert.Equal("Test", ActiveScene);
        Engine.Run(0.1f);
        Assert.Equal("level3", ActiveScene);
    }

    [Fact]
    public void ALockedLevelOrAnotherPlayersButtonLoadsNothing()
    {
        Make<Fading>("Fader");
        GameObject locked = Make<LevelLoader>("Level3", "levelToLoad", "level3", "levelNumber", "3", "isStoryMode", true).gameObject;
        GameObject arena = Make<LevelLoader>("Arena", "levelToLoad", "Bouncer").gameObject;
        Collider player2 = TaggedCollider("Player2", "Player2");
        Engine.Step();
        Engine.Press("P1_Interact");
        // Within half a second nothing loads: not the locked level with Player1's button, nor the
        // arena with Player2 inside and only P1_Interact down. P2_Interact then loads Bouncer.
        locked.SendMessage("OnTriggerStay", TaggedCollider("Player1", "Player1"));
        arena.SendMessage("OnTriggerStay", player2);
        Engine.Run(0.5f);
        Assert.Equal("Test", ActiveScene);
        Engine.Press("P2_Interact");
        arena.SendMessage("OnTriggerStay", player2);
        Engine.Run(0.5f);
        Assert.Equal("Bouncer", ActiveScene);
    }

    [Fact]
    public void Player1ChoosesThePlayerCountWhichOutlivesTheLoad()
    {
        NumberOfPlayers count = Make<NumberOfPlayers>("Permanent");
        Fading fader = Make<Fading>("Fader");
        GameObject trigger = Make<LevelTrigger>("OnePlayer", "levelToTrigger", "Bouncer", "howManyPlayers", LevelTrigger.HowManyPlayers.one).gameObject;
        Engine.Step();
        trigger.SendMessage("OnTriggerEnter", TaggedCollider("Player1", "Player1"));
        Engine.Run(0.2f);
        Assert.True(fader.alpha > 0);
        Assert.Equal("Bouncer", ActiveScene);
        // The object named Permanent is the same one after loading Bouncer. The one-player choice
        // is read back through its static instance.
        Assert.Same(count.gameObject, GameObject.Find("Permanent"));
        Assert.True(NumberOfPlayers.instance.onePlayer);
    }

    [Fact]
    public void AnAutomaticTriggerFadesAndLoadsAtOnce()
    {
        Fading fader = Make<Fading>("Fader");
        Make<AutoTriggerLevel>("ToLevelSelect", "levelToTrigger", "LevelSelect");
        // No step or message is sent; the trigger fades and loads by itself within 0.2 s.
        Engine.Run(0.2f);
        Assert.True(fader.alpha > 0);
        Assert.Equal("LevelSelect", ActiveScene);
    }

    [Fact]
    public void OnlyAPlayerTaggedPlayerQuitsAfterTheFadeStarts()
    {
        Fading fader = Make<Fading>("Fader");
        GameObject quit = Make<QuitTrigger>("Quit").gameObject;
        Engine.Step();
        quit.SendMessage("OnTriggerEnter", TaggedCollider("Player1", "Player1"));
        Engine.Run(0.5f);
        // Player1's tag does not quit. With the Player tag the fade is under way at 0.1 s with no
        // quit yet, and the quit request comes by 0.2 s.
        Assert.False(Engine.quitAsked);
        quit.SendMessage("OnTriggerEnter", TaggedCollider("Player", "Player"));
        Engine.Run(0.1f);
        Assert.True(fader.alpha > 0);
        Assert.False(Engine.quitAsked);
        Engine.Run(0.1f);
        Assert.True(Engine.quitAsked);
    }
}
