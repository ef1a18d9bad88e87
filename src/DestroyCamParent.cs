using UnityEngine;

public class DestroyCamParent : MonoBehaviour {

	public GameObject CamParentPrefab;
	public	KeyCode respawnButton;
	public	KeyCode respawnKey;


	// Update is called once per frame
	void Update () {

		if (Input.GetKey (respawnButton) || Input.GetKey (respawnKey)) {		// if either of the respawn keys is pressed
			// Nothing is destroyed unless CamParentPrefab is assigned, even while a key is held.
			if (CamParentPrefab != null) {

				Destroy (gameObject);	// Destroys this object
			}
		 }	


	}

}
