using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlAnimation : MonoBehaviour
{

    public Animator animatorComponent; // assign this to get animator controller component
    public string animationName; // assign exact name of clip in animator controller

    //additional code added to make toBox pressable
    public int playerNumber;
    string toBoxButton;
    KeyCode toBoxKey;

    // Start is called before the first frame update
    void Start()
    {
        // This overwrites any Inspector value, so the Animator must sit on this same GameObject.
        animatorComponent = GetComponent<Animator>();
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && other.tag != "Player1" && other.tag != "Player2" && other.tag != "Player3" && other.tag != "Player4")
        {
            // These buttons and keys mirror each player's resetToBox and toBoxKeyboard in
            // BoxController_v2, so change both together. A playerNumber outside 1 to 4 leaves them
            // unset.
            switch (playerNumber)
            {
                case 1:
                    toBoxButton = "P1_ResetToBox";
                    toBoxKey = KeyCode.E;
                    break;
                case 2:
                    toBoxButton = "P2_ResetToBox";
                    toBoxKey = KeyCode.PageDown;
                    break;
                case 3:
                    toBoxButton = "P3_ResetToBox";
                    toBoxKey = KeyCode.O;
                    break;
                case 4:
                    toBoxButton = "P4_ResetToBox";
                    toBoxKey = KeyCode.Keypad6;
                    break;
                default:
                    break;
            }
            // This is checked on every physics step while the player stays inside, so holding the
            // input calls Play repeatedly.
            if (Input.GetButton(toBoxButton) || Input.GetKey(toBoxKey))
            {
                animatorComponent.Play(animationName);
            }
        }
    }
}
