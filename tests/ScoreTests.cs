/*
 * Checks two components. ScoreController counts a box's exits from LevelSegment colliders into pN
 * MaxScore keys. PlayerMaxScore shows those scores and raises the level's best. Player indexes run
 * 0 to 3, while keys and object names use 1 to 4.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class ScoreTests : Host
{
    [Fact]
    public void EachExitFromALevelSegmentScoresForTheChosenPlayerOnly()
    {
        PlayerPrefs.SetInt("p1MaxScore", 9);
        Make<GameController>("GameController").gameObject.tag = "GameController";
        GameObject[] boxes = new GameObject[4];
        for (int p = 0; p < 4; p++)
        {
            boxes[p] = Make<ScoreController>("Box" + (p + 1), "player", p).gameObject;
        }
        Collider segment = TaggedCollider("Segment", "LevelSegment"), wall = TaggedCollider("Wall", "Untagged");
        Engine.Step();
        // The first step clears the old p1MaxScore of 9 to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("p1MaxScore"));
        // Box p leaves the segment p + 1 times, and the untagged wall as often. Only segment exits
        // count, so box index 3 ends with p4MaxScore at 4.
        for (int p = 0; p < 4; p++)
        {
            for (int exits = 0; exits <= p; exits++)
            {
                boxes[p].SendMessage("OnTriggerExit", segment);
                boxes[p].SendMessage("OnTriggerExit", wall);
            }
        }
        for (int p = 1; p <= 4; p++)
        {
            Assert.Equal(p, PlayerPrefs.GetInt("p" + p + "MaxScore"));
        }
    }

    [Fact]
    public void TheResultShowsEachScoreAndRaisesTheBest()
    {
        Engine.Load("Bouncer");
        Make<NumberOfPlayers>("Permanent").TwoPlayer();
        PlayerPrefs.SetInt("BouncerBestScore", 3);
        PlayerPrefs.SetInt("p1MaxScore", 5);
        PlayerPrefs.SetInt("p3MaxScore", 4);
        TextMesh win = Make<TextMesh>("WinText");
        win.text = "Player 1 wins!";
        TextMesh first = Result(0, win), second = Result(1, win), third = Result(2, win);
        Engine.Step();
        // With two players chosen, player 2's text is emptied while player 3's shows 4. The best
        // rises from 3 to the highest score, 5, and the win text is kept.
        Assert.Equal("score: 5!", first.text);
        Assert.Equal(string.Empty, second.text);
        Assert.Equal("score: 4!", third.text);
        Assert.Equal(5, PlayerPrefs.GetInt("BouncerBestScore"));
        Assert.Equal("Player 1 wins!", win.text);
    }

    [Fact]
    public void AOnePlayerResultEmptiesTheWinTextAndKeepsAHigherBest()
    {
        Engine.Load("Bouncer");
        Make<NumberOfPlayers>("Permanent").OnePlayer();
        PlayerPrefs.SetInt("BouncerBestScore", 5);
        PlayerPrefs.SetInt("p4MaxScore", 4);
        TextMesh win = Make<TextMesh>("WinText");
        win.text = "Player 4 wins!";
        TextMesh fourth = Result(3, win);
        Engine.Step();
        Assert.Equal("score: 4!", fourth.text);
        // In one-player mode the win text is emptied, and a best of 5 is kept over a score of 4.
        Assert.Equal(5, PlayerPrefs.GetInt("BouncerBestScore"));
        Assert.Equal(string.Empty, win.text);
    }

    static TextMesh Result(int player, TextMesh win)
    {
        TextMesh score = Make<TextMesh>("P" + (player + 1) + "Score");
        // Starting from "old" shows that any later text, even an empty one, was written by the
        // script.
        score.text = "old";
        PlayerMaxScore result = score.gameObject.AddComponent<PlayerMaxScore>();
        Engine.Set(result, "Player", player);
        Engine.Set(result, "playerScoreText", score);
        Engine.Set(result, "playerWinText", win);
        return score;
    }
}
