/*
 * Drives one player's box-shaped vehicle from that player's stick and keyboard input. Start picks
 * the player's keyboard keys and builds "P1_"-style Input Manager names. OnTriggerStay reads those
 * inputs every physics step while a collider tagged playerNumberInt stays inside this trigger. On
 * the ground it yaws the transform and pushes the Rigidbody along its local forward axis. When a
 * short downward raycast hits nothing, it applies pitch torque instead and skips the push.
 * OnTriggerEnter and OnTriggerExit keep playerIsInBox in step with the same tag.
 */
using UnityEngine;

public class BoxController_v2 : MonoBehaviour
{

    public bool playerIsInBox;
    #region Declarations

    Rigidbody m_Rigidbody;
    float rotSpeed;
    /// <summary>
    /// Limit shared by rotSpeed and flipSpeed, which are both clamped to -3..3.
    /// </summary>
    float rotSpeedMax = 3;
    /// <summary>
    /// Step added per call; the stick turn uses half of it, so full deflection adds 0.5.
    /// </summary>
    float rotAccel = 1;
    float flipSpeed;
    /// <summary>
    /// Force applied through AddRelativeForce in the default Force mode on each physics step while
    /// throttle or reverse is held.
    /// </summary>
    float moveSpeed = 450;

    enum Player { player1, player2, player3, player4 };
    /// <summary>
    /// Set in the Inspector; Start maps player1..player4 to the prefixes "P1".."P4" and to one
    /// keyboard layout each.
    /// </summary>
    [SerializeField] Player player;
    string playerNumber;
    /// <summary>
    /// Compared with the other collider's tag in all three trigger callbacks, so input is read only
    /// while a collider with exactly this tag is inside.
    /// </summary>
    [SerializeField] string playerNumberInt;

    #region Arcade Controller

    // Im - (Interface Movement) || (+ -> Move | + -> Turn somehow)
    public string throttle;
    public string reverse;
    public string turn;
    public string tilt;

    // Il - (Interact)
    public string interact;

    // Im - (Misc)
    public string resetToBox;
    public string resetToStart;

    #endregion

    #region Keyboard Controls

    // Im - (Interface Movement) 
    public KeyCode turnRightKeyboard;
    /// <summary>
    /// Start overwrites every keyboard key from the chosen player, so values set here in the
    /// Inspector do not survive into play.
    /// </summary>
    public KeyCode turnLeftKeyboard;
    public KeyCode throttleKeyboard;
    public KeyCode reverseKeyboard;

    // Im - (Misc)
    public KeyCode toBoxKeyboard;
    public KeyCode toStartKeyboard;

    // Il - (Interact)
    public KeyCode interactKeyboard;

    #endregion

    #endregion

    void Start()
    {
        // Cached once and used for both the midair torque and the driving force, so this object
        // needs a Rigidbody.
        m_Rigidbody = GetComponent<Rigidbody>();

        switch (player)
        {
            case Player.player1:
                playerNumber = "P1";
                // Controls
                turnRightKeyboard = KeyCode.D;
                turnLeftKeyboard = KeyCode.A;
                throttleKeyboard = KeyCode.W;
                reverseKeyboard = KeyCode.S;
                toStartKeyboard = KeyCode.Q;
                toBoxKeyboard = KeyCode.E;
                // Return is the interact key for all four players.
                interactKeyboard = KeyCode.Return;
                break;

            case Player.player2:
                playerNumber = "P2";
                turnRightKeyboard = KeyCode.RightArrow;
                turnLeftKeyboard = KeyCode.LeftArrow;
                throttleKeyboard = KeyCode.UpArrow;
                reverseKeyboard = KeyCode.DownArrow;
                toStartKeyboard = KeyCode.Delete;
                toBoxKeyboard = KeyCode.PageDown;
                interactKeyboard = KeyCode.Return;
                break;

            case Player.player3:
                playerNumber = "P3";
                turnRightKeyboard = KeyCode.L;
                turnLeftKeyboard = KeyCode.J;
                throttleKeyboard = KeyCode.I;
                reverseKeyboard = KeyCode.K;
                toStartKeyboard = KeyCode.U;
                toBoxKeyboard = KeyCode.O;
                interactKeyboard = KeyCode.Return;
                break;

            case Player.player4:
                playerNumber = "P4";
                turnRightKeyboard = KeyCode.Keypad3;
                turnLeftKeyboard = KeyCode.Keypad1;
                throttleKeyboard = KeyCode.Keypad5;
                reverseKeyboard = KeyCode.Keypad2;
                toStartKeyboard = KeyCode.Keypad4;
                toBoxKeyboard = KeyCode.Keypad6;
                interactKeyboard = KeyCode.Return;
                break;
        }

        // These names must match axes and buttons defined in the Input Manager, because
        // Input.GetAxis and Input.GetButton throw for names that are not set up.
        turn = playerNumber + "_Turn";
        tilt = playerNumber + "_Tilt";
        throttle = playerNumber + "_Throttle";
        reverse = playerNumber + "_Reverse";

        interact = playerNumber + "_Interact";

        resetToBox = playerNumber + "_ResetToBox";
        resetToStart = playerNumber + "_ResetToStart";
    }

    #region GroundedMovement

    // Movement while standing on the floor Player input are within the "Player" tag box collider
    void OnTriggerStay(Collider other)
    {
        // Controller
        if (other.tag == playerNumberInt)
        {
            // Im - Input Mappings
            // EE - Executable Expression

            #region Left t-stick - Turning

            // Im - Left stick input to turn, ignored while a keyboard turn key is held
            if ((Input.GetAxis(turn) > 0.2 || Input.GetAxis(turn) < -0.2) && !Input.GetKey(turnRightKeyboard) && !Input.GetKey(turnLeftKeyboard))
            {
                // EE - Executable Expression
                rotSpeed += (rotAccel / 2) * Input.GetAxis(turn);
                rotSpeed = Mathf.Clamp(rotSpeed, -rotSpeedMax, rotSpeedMax);
            }
            else
            {
                rotSpeed = 0;
            }

            // The keyboard blocks below reset rotSpeed to 0 whenever the turn axis is non-zero, so
            // each step starts here from 0: full deflection 1 gives rotSpeed 0.5 and a 2.5 degree
            // turn.
            transform.Rotate(Vector3.up * rotSpeed * 5);
            #endregion

            #region Keyboard - Turning
            // Im - Keyboard Turn Right
            if (Input.GetKey(turnRightKeyboard) && Input.GetAxis(turn) == 0)
            {
                // With only the right key held, the left block resets rotSpeed to 0 at the end of
                // every call. This block therefore starts from 0, giving rotSpeed 1 and a 1 × 2 =
                // 2 degree turn; the left key gives -2 further down.
                rotSpeed += rotAccel * 1;
                rotSpeed = Mathf.Clamp(rotSpeed, -rotSpeedMax, rotSpeedMax);
            }
            else
            {
                rotSpeed = 0;
            }

            transform.Rotate(Vector3.up * rotSpeed * 2);

            // Im - Keyboard Turn Left
            if (Input.GetKey(turnLeftKeyboard) && Input.GetAxis(turn) == 0)
            {
                rotSpeed += rotAccel * -1;
                rotSpeed = Mathf.Clamp(rotSpeed, -rotSpeedMax, rotSpeedMax);
            }
            else
            {
                rotSpeed = 0;
            }

            transform.Rotate(Vector3.up * rotSpeed * 2);

            #endregion

            #region Midair Movement

            // Movement while mid air (Tilting)
            if (!Physics.Raycast(transform.position, Vector3.down, 0.3f))
            {
                // Im - Stick input to tilt
                if (Input.GetAxis(tilt) > 0.2 || Input.GetAxis(tilt) < -0.2)
                {
                    // Reached only when a 0.3-unit ray down from the pivot hits nothing. Full tilt
                    // deflection gives flipSpeed 1 and a torque of 20 about the local x axis.
                    flipSpeed += rotAccel * Input.GetAxis(tilt);
                    flipSpeed = Mathf.Clamp(flipSpeed, -rotSpeedMax, rotSpeedMax);
                }
                else
                {
                    flipSpeed = 0;
                }

                m_Rigidbody.AddRelativeTorque(flipSpeed * 20, 0, 0);

                // Im - Keyboard tilt forward
                if (Input.GetKey(throttleKeyboard) && !(Input.GetAxis(tilt) > 0))
                {
                    // Forward tilt counts only while the tilt stick is not pushed positive. Its
                    // torque is added after the stick's, so both can act in one step.
                    flipSpeed += rotAccel * 1;
                    flipSpeed = Mathf.Clamp(flipSpeed, -rotSpeedMax, rotSpeedMax);
                }
                else
                {
                    flipSpeed = 0;
                }

                m_Rigidbody.AddRelativeTorque(flipSpeed * 20, 0, 0);

                // Im - Keyboard tilt backward
                if (Input.GetKey(reverseKeyboard) && !(Input.GetAxis(tilt) > 0))
                {
                    flipSpeed += rotAccel * -1;
                    flipSpeed = Mathf.Clamp(flipSpeed, -rotSpeedMax, rotSpeedMax);
                }
                else
                {
                    flipSpeed = 0;
                }

                m_Rigidbody.AddRelativeTorque(flipSpeed * 20, 0, 0);
                // Returning here skips the throttle and reverse forces, so the box is not driven
                // while airborne.
                return;
            }

            #endregion

            #region Acceleration

            // Im - Throttle
            if (Input.GetKey(throttleKeyboard) || Input.GetButton(throttle))
            {
                // Throttle wins when both inputs are held, since reverse is only the else branch.
                m_Rigidbody.AddRelativeForce(Vector3.forward * moveSpeed);
            }
            // Im - Reverse
            else if (Input.GetKey(reverseKeyboard) || Input.GetButton(reverse))
            {
                m_Rigidbody.AddRelativeForce(Vector3.forward * -moveSpeed);
            }

            #endregion
        }
    }
    #endregion

    #region(To track if the player is in the box or not

    public void OnTriggerEnter(Collider other)
    {
        // Im - Right box
        if (other.tag == playerNumberInt)
        {
            // No count of matching colliders is kept, so any single matching exit clears the flag.
            playerIsInBox = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        // Im - Right box
        if (other.tag == playerNumberInt)
        {
            playerIsInBox = false;
        }
    }
    #endregion
}
