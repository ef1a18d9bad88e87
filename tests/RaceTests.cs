/*
 * Runs lap counting on a Race scene with three road walls, the first belonging to the finish line.
 * A position system is set to two laps, and there are two cars. A car passes a wall by an enter
 * followed by an exit on its body collider. Results show in CarHandler's lap data, the tagged win
 * texts, the log and the next scene.
 */
using UnityEngine;
using Velnotia.PositionSystem;
using Xunit;
using static Scenes;

public class RaceTests : Host
{
    readonly RoadWall[] walls;
    readonly Collider red, blue;

    public RaceTests()
    {
        Engine.Load("Race");
        Make<GUIText>("WinsText").gameObject.tag = "PlayerWinsText";
        Make<GUIText>("WinsTextBG").gameObject.tag = "PlayerWinsText_BG";
        // The array order is the crossing order, and index 0 is the finish line.
        walls = new[] { Make<FinishLine>("FinishLine").GetComponent<RoadWall>(), Make<RoadWall>("Wall1"), Make<RoadWall>("Wall2") };
        Make<RoadPositionSystem>("PositionSystem", "walls", walls, "numbersOfLaps", 2);
        red = Car("Red");
        blue = Car("Blue");
        Engine.Step();
    }

    [Fact]
    public void TheFirstCarToCompleteTheLapsWins()
    {
        CarHandler redCar = red.transform.root.gameObject.GetComponent<CarHandler>();
        Cross(walls[0], red);
        Assert.Empty(redCar.Timer.lapTimes);
        // Every half second red crosses walls 1, 2, 0, 1, 2, 0, and blue is one wall behind. Red
        // thus completes two laps of three crossings at 1.5 s each. Blue's final finish crossing
        // comes after red has won.
        for (int i = 1; i < 7; i++)
        {
            Engine.Run(0.5f);
            Cross(walls[i % 3], red);
            Cross(walls[(i - 1) % 3], blue);
        }
        Cross(walls[0], blue);
        Assert.Equal("Red WINS!", GameObject.FindWithTag("PlayerWinsText").GetComponent<GUIText>().text);
        Assert.Equal("Red WINS!", GameObject.FindWithTag("PlayerWinsText_BG").GetComponent<GUIText>().text);
        Assert.Equal(2, redCar.Timer.lapTimes.Count);
        Assert.All(redCar.Timer.lapTimes, time => Assert.Equal(1.5f, time, 1));
        // The win scene follows about five seconds later: still Race after 4.9 s, RedWinScene01
        // after 5.1 s.
        Engine.Run(4.9f);
        Assert.Equal("Race", ActiveScene);
        Engine.Run(0.2f);
        Assert.Equal("RedWinScene01", ActiveScene);
    }

    [Fact]
    public void AWallCrossedOutOfOrderIsWarnedAndNotCounted()
    {
        CarHandler redCar = red.transform.root.gameObject.GetComponent<CarHandler>();
        Cross(walls[0], red);
        // Skipping wall 1 logs both warnings. Red stays on its first lap with one crossing counted
        // and wall 1 still next.
        Cross(walls[2], red);
        Cross(walls[0], red);
        Assert.Contains("warning: Red crossed wall 2 out of order.", Engine.log);
        Assert.Contains("warning: You've missed some check point.", Engine.log);
        Assert.Equal(1, redCar.numbersOfCrossedTheCheckPoint);
        Assert.Equal(1, redCar.currentLap);
        Assert.Equal(1, redCar.getNextPointIndexSystem());
    }

    /// <summary>A car's root object, and the collider on its body that touches the walls.</summary>
    static Collider Car(string name)
    {
        // Tests reach the CarHandler through transform.root, so the handler sits on this parent
        // while the Car-tagged body is its child.
        GameObject car = new GameObject(name);
        car.AddComponent<CarHandler>();
        Collider body = TaggedCollider(name + "Body", "Car");
        body.transform.parent = car.transform;
        return body;
    }

    static void Cross(RoadWall wall, Collider car)
    {
        wall.gameObject.SendMessage("OnTriggerEnter", car);
        wall.gameObject.SendMessage("OnTriggerExit", car);
    }
}
