/*
 * A trigger volume that sets usingSecondParent on the CarCam of camParent while a collider whose
 * tag equals playerNumber is inside it, and clears the flag when that collider leaves.
 */
using UnityEngine;

public class ChangeCamParent : MonoBehaviour {

    [SerializeField]
    private GameObject camParent;
    [SerializeField]
    private string playerNumber;

    private void OnTriggerEnter(Collider other)
    {
        if ( other.tag == playerNumber)
        {
            camParent.GetComponent<CarCam>().usingSecondParent = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if ( other.tag == playerNumber)
        {
            camParent.GetComponent<CarCam>().usingSecondParent = false;
        }
    }

}
