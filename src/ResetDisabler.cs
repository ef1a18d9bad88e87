/*
 * Disables the assigned PlayerReset component when a collider tagged Player or Player1 enters this
 * trigger; nothing here re-enables it.
 */
using UnityEngine;

public class ResetDisabler : MonoBehaviour {

    public PlayerReset playerReset;

    void Start()
    {
        playerReset = playerReset.GetComponent<PlayerReset>();
    }


    private void OnTriggerEnter(Collider other)
    {
        if ( other.tag == "Player" || other.tag == "Player1")
        {
            playerReset.enabled = false ;
        }
    }
    
}
