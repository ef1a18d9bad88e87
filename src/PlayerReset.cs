using UnityEngine;

/// <summary>
/// Puts a player back into their box, or box and player back at the start, on the reset buttons
/// and keys that the box's BoxController_v2 sets. It acts only while enabled.
/// </summary>
public class PlayerReset : MonoBehaviour {

    public BoxController_v2 box;
    public Transform player;
    public Transform startPoint;

    void Update () {
        if (Input.GetButtonDown(box.resetToBox) || Input.GetKeyDown(box.toBoxKeyboard))
        {
            player.position = box.transform.position;
        }
        if (Input.GetButtonDown(box.resetToStart) || Input.GetKeyDown(box.toStartKeyboard))
        {
            box.transform.position = startPoint.position;
            box.transform.eulerAngles = startPoint.eulerAngles;
            player.position = startPoint.position;
        }
    }
}
