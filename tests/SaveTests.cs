/*
 * Checks that InitializePlayerPrefs writes the default save, and when it keeps or rewrites one.
 * Also checks that level select and best-score objects read those PlayerPrefs. The defaults are:
 * level1 open, levels 2 to 33 at 0, every time at 9999, a music volume of 0.3 and isInitialized at
 * 1.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class SaveTests : Host
{
    [Fact]
    public void AnEmptySaveGetsTheDefaults()
    {
        Make<InitializePlayerPrefs>("SaveSetup");
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("level1"));
        for (int n = 2; n <= 33; n++)
        {
            Assert.True(PlayerPrefs.HasKey("level" + n) && PlayerPrefs.GetInt("level" + n) == 0);
        }
        for (int n = 1; n <= 33; n++)
        {
            Assert.Equal(9999f, PlayerPrefs.GetFloat("level" + n + "CurrentTime"));
            Assert.Equal(9999f, PlayerPrefs.GetFloat("level" + n + "BestTime"));
        }
        Assert.True(PlayerPrefs.HasKey("BasketballBestScore") && PlayerPrefs.HasKey("U-TurnBestScore"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(1, PlayerPrefs.GetInt("isInitialized"));
    }

    [Fact]
    public void ACompleteSaveIsKeptAnIncompleteOneRewrittenAndResetSavesWipesIt()
    {
        Make<InitializePlayerPrefs>("SaveSetup");
        Engine.Step();
        // Level2 is opened after a complete setup, and a second setup keeps it.
        PlayerPrefs.SetInt("level2", 1);
        Make<InitializePlayerPrefs>("SaveSetupAgain");
        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("level2"));

        // With resetSaves the defaults are written again, so level2 goes back to 0.
        Make<InitializePlayerPrefs>("SaveSetupWiping", "resetSaves", true);
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));

        // This save has isInitialized set but no level33 keys, and it is rewritten: level2 returns
        // to 0 and level33BestTime gets 9999.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("isInitialized", 1);
        PlayerPrefs.SetInt("level2", 1);
        Make<InitializePlayerPrefs>("SaveSetupWithoutLevel33");
        Engine.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("level2"));
        Assert.Equal(9999f, PlayerPrefs.GetFloat("level33BestTime"));
    }

    [Fact]
    public void LevelSelectShowsOpenLevelsAndLocksTheRest()
    {
        RegisterAll();
        PlayerPrefs.SetInt("level1", 1);
        // Level2 holds 2 rather than 1 and is expected to show locked, so 2 is not treated as
        // open.
        PlayerPrefs.SetInt("level2", 2);
        Engine.Load("LevelSelect");
        Engine.Step();
        Assert.True(Named("Level1").activeSelf);
        Assert.False(Named("Level1Lock").activeSelf);
        Assert.False(Named("Level2").activeSelf);
        Assert.True(Named("Level2Lock").activeSelf);
    }

    [Fact]
    public void LevelSelectShowsASavedBestTimeOnly()
    {
        RegisterAll();
        PlayerPrefs.SetFloat("level1BestTime", 12.5f);
        // A best of 12.5 shows with two decimals; a best of 9999 leaves the text null.
        PlayerPrefs.SetFloat("level2BestTime", 9999f);
        Engine.Load("LevelSelect");
        Engine.Step();
        Assert.Equal("best time: 12.50", Named("Level1BestTime").GetComponent<TextMesh>().text);
        Assert.Null(Named("Level2BestTime").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void LevelSelectShowsTheBestScoreOrThatNoneIsSet()
    {
        PlayerPrefs.SetInt("BouncerBestScore", 7);
        TextMesh bouncer = BestScoreText("Bouncer"), surfer = BestScoreText("Surfer");
        Engine.Step();
        // A saved score shows as "best Score:" with a capital S, and an unset one reads "not set".
        Assert.Equal("best Score: 7", bouncer.text);
        Assert.Equal("best score: not set", surfer.text);
    }

    static TextMesh BestScoreText(string levelName)
    {
        BestLevelScore best = Make<BestLevelScore>(levelName + "Best", "levelName", levelName);
        // The text component is assigned after Make, before the first step.
        Engine.Set(best, "bestScoreText", best.gameObject.AddComponent<TextMesh>());
        return best.GetComponent<TextMesh>();
    }
}
