/*
 * Exercises the box driving scripts and the scene pieces around them. Each object is built with
 * Make, trigger messages are sent by name and the engine is stepped. Every test starts from the
 * box, its Rigidbody and a Player1-tagged collider made in the constructor. Results are read from
 * the box's yaw, the body's force and torque, what an animator played, or which objects still
 * exist. Input is faked with Engine.SetAxis and Engine.Press, so the order of press, message and
 * release decides what a script sees.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class BoxTests : Host
{
    readonly BoxController_v2 box;
    readonly Rigidbody body;
    readonly Collider player;

    /// <summary>
    /// Host's constructor resets the engine first, so each test gets a fresh box. The box starts at
    /// height 0.1, and the tilt checks raise it to 1.
    /// </summary>
    public BoxTests()
    {
        // After the object's name, the arguments pair a field name with its value. Here
        // playerNumberInt is set to Player1, and the Player2 test shows the box then ignores other
        // players.
        box = Make<BoxController_v2>("Box", "playerNumberInt", "Player1");
        body = box.gameObject.AddComponent<Rigidbody>();
        player = TaggedCollider("Player1", "Player1");
        box.transform.position = new Vector3(0, 0.1f, 0);
    }

    [Fact]
    public void ThePlayersKeysAndAxesTurnDriveAndTiltTheBox()
    {
        Engine.Step();
        box.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.True(box.playerIsInBox);
        // With the turn axis at 1, a single stay turns the box to 2.5 degrees. The axis goes back
        // to 0 before the key checks, so only keys count: D adds 2 (4.5) and A takes 2 back (2.5).
        Engine.SetAxis("P1_Turn", 1f);
        box.gameObject.SendMessage("OnTriggerStay", player);
        Assert.Equal(2.5f, box.transform.eulerAngles.y);
        Engine.SetAxis("P1_Turn", 0f);
        Stay(KeyCode.D);
        Assert.Equal(4.5f, box.transform.eulerAngles.y);
        Stay(KeyCode.A);
        Assert.Equal(2.5f, box.transform.eulerAngles.y);
        // At ground height W gives a forward force of 450 on z, and after S the expected z force
        // is 0.
        Stay(KeyCode.W);
        Assert.Equal(450f, body.force.z);
        Stay(KeyCode.S);
        Assert.Equal(0f, body.force.z);
        // Raised to height 1, the tilt axis gives a torque of 20 about x.
        box.transform.position = new Vector3(0, 1f, 0);
        Engine.SetAxis("P1_Tilt", 1f);
        box.gameObject.SendMessage("OnTriggerStay", player);
        Assert.Equal(20f, body.torque.x);
        box.gameObject.SendMessage("OnTriggerExit", player);
        Assert.False(box.playerIsInBox);
    }

    [Fact]
    public void TheStickWaitsForTurnKeysAndTheThrottleTiltsInTheAir()
    {
        // No trigger enter is sent here; the stays alone reach the box. With the turn axis at 1
        // and A held in the same stay, the yaw is expected to stay 0, not the 2.5 the axis alone
        // gives.
        Engine.Step();
        Engine.SetAxis("P1_Turn", 1f);
        Stay(KeyCode.A);
        Assert.Equal(0f, box.transform.eulerAngles.y);
        box.transform.position = new Vector3(0, 1f, 0);
        // At height 1, W becomes a torque of 20 about x and adds no forward force.
        Stay(KeyCode.W);
        Assert.Equal(20f, body.torque.x);
        Assert.Equal(0f, body.force.z);
    }

    [Fact]
    public void AnotherPlayersTagLeavesTheBoxAlone()
    {
        Engine.Step();
        Collider player2 = TaggedCollider("Player2", "Player2");
        // Player2's tag does not set playerIsInBox. Player1 then enters and Player2 exits, and the
        // box stays occupied. A stay from Player2 while W is held leaves the z force at 0.
        box.gameObject.SendMessage("OnTriggerEnter", player2);
        Assert.False(box.playerIsInBox);
        box.gameObject.SendMessage("OnTriggerEnter", player);
        box.gameObject.SendMessage("OnTriggerExit", player2);
        Engine.Press(KeyCode.W);
        box.gameObject.SendMessage("OnTriggerStay", player2);
        Assert.True(box.playerIsInBox);
        Assert.Equal(0f, body.force.z);
    }

    [Fact]
    public void TheResetButtonsPutThePlayerBackUntilTheDisablerIsEntered()
    {
        Transform start = new GameObject("Start").transform;
        start.position = new Vector3(0, 0.1f, -2);
        // The reset is wired to the box, the player's transform and a start point. E pulls the
        // player onto the box, and P1_ResetToStart puts both box and player on the start point.
        PlayerReset reset = Make<PlayerReset>("P1PlayerReset", "box", box, "player", player.transform, "startPoint", start);
        GameObject disabler = Make<ResetDisabler>("Disabler", "playerReset", reset).gameObject;
        Engine.Step();
        player.transform.position = new Vector3(3, 0, 0);
        Engine.Press(KeyCode.E);
        Engine.Step();
        Assert.Equal(box.transform.position, player.transform.position);
        box.transform.position = new Vector3(0, 0.1f, 8);
        Engine.Press("P1_ResetToStart");
        Engine.Step();
        Assert.Equal(start.position, box.transform.position);
        Assert.Equal(start.position, player.transform.position);

        // A Car-tagged collider leaves the reset enabled. Once the player enters the disabler, E
        // no longer moves the player off x = 3.
        disabler.SendMessage("OnTriggerEnter", TaggedCollider("Car", "Car"));
        Assert.True(reset.enabled);
        disabler.SendMessage("OnTriggerEnter", player);
        player.transform.position = new Vector3(3, 0, 0);
        Engine.Press(KeyCode.E);
        Engine.Step();
        Assert.Equal(3f, player.transform.position.x);
    }

    [Fact]
    public void AnimationsPlayForAPlayerAndOnTheirOwnToBoxInput()
    {
        Animator door = Make<Animator>("Door"), lift = Make<Animator>("Lift");
        Engine.Set(door.gameObject.AddComponent<TriggerAnimation>(), "animationName", "Open");
        Engine.Set(lift.gameObject.AddComponent<ControlAnimation>(), "animationName", "Rise");
        lift.GetComponent<ControlAnimation>().playerNumber = 2;
        Collider walker = TaggedCollider("Walker", "Player");
        Engine.Step();
        // The door plays only for a collider tagged Player, not Player1. The lift, with
        // playerNumber 2, ignores E and plays on PageDown while the walker stays.
        door.gameObject.SendMessage("OnTriggerEnter", player);
        Assert.Null(door.played);
        door.gameObject.SendMessage("OnTriggerEnter", walker);
        Assert.Equal("Open", door.played);
        Engine.Press(KeyCode.E);
        lift.gameObject.SendMessage("OnTriggerStay", walker);
        Assert.Null(lift.played);
        Engine.Press(KeyCode.PageDown);
        lift.gameObject.SendMessage("OnTriggerStay", walker);
        Assert.Equal("Rise", lift.played);
    }

    [Fact]
    public void TheCarCameraFollowsItsSecondParentWhileThePlayerIsInside()
    {
        Transform car = new GameObject("Car").transform, overview = new GameObject("Overview").transform;
        car.position = new Vector3(1, 0, 0);
        overview.position = new Vector3(0, 10, 0);
        CarCam cam = Make<CarCam>("CamRig", "firstParent", car, "secondParent", overview);
        GameObject zone = Make<ChangeCamParent>("Zone", "camParent", cam.gameObject, "playerNumber", "Player1").gameObject;
        // The enter message goes before the first step. While the player is inside, the rig sits
        // at the overview's height of 10; after the exit it is back on the car at (1, 0, 0).
        zone.SendMessage("OnTriggerEnter", player);
        Engine.Step();
        Assert.Equal(10f, cam.transform.position.y);
        zone.SendMessage("OnTriggerExit", player);
        Engine.Step();
        Assert.Equal(1f, cam.transform.position.x);
        Assert.Equal(0f, cam.transform.position.y);
    }

    [Fact]
    public void TheCameraParentIsDestroyedOnTheRespawnKeyOnlyWithAPrefab()
    {
        // Both objects use Q. The one given a CamParentPrefab still exists after the first step
        // and is gone once Q is pressed; the other is kept.
        Make<DestroyCamParent>("Kept", "respawnKey", KeyCode.Q);
        Make<DestroyCamParent>("Gone", "respawnKey", KeyCode.Q, "CamParentPrefab", new GameObject("Prefab"));
        Engine.Step();
        Assert.NotNull(GameObject.Find("Gone"));
        Engine.Press(KeyCode.Q);
        Engine.Step();
        Assert.NotNull(GameObject.Find("Kept"));
        Assert.Null(GameObject.Find("Gone"));
    }

    /// <summary>Holds the key for one physics step with the player in the box.</summary>
    void Stay(KeyCode key)
    {
        Engine.Press(key);
        box.gameObject.SendMessage("OnTriggerStay", player);
        // Releasing after the message keeps the key from still being down in the next Stay or
        // assertion.
        Engine.Release(key);
    }
}
