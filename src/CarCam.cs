using UnityEngine;

/// <summary>
/// Keeps the car camera rig on its first parent, or on its second while usingSecondParent is set.
/// </summary>
public class CarCam : MonoBehaviour {

    public Transform firstParent;
    public Transform secondParent;
    public bool usingSecondParent;

    void Update () {
        Transform parent = usingSecondParent ? secondParent : firstParent;
        transform.position = parent.position;
        transform.eulerAngles = parent.eulerAngles;
    }
}
