using UnityEngine;

/// <summary>
/// Awards one point to the selected player each time this object leaves a collider tagged
/// "LevelSegment".
/// </summary>
public class ScoreController : MonoBehaviour {

	private GameController gameController;				// title of class to control score
	private GameObject gameControllerObject;			// title of gameobject w/ tag GameController

	public playerSelect player;			// enum to sleect for players



	// Use this for initialization
	void Start () {
		// finds GameController from tag
		gameControllerObject = GameObject.FindWithTag("GameController");
		if (gameControllerObject != null) {
			gameController = gameControllerObject.GetComponent<GameController>();
		}
		// if it fails, an error is logged
		if (gameController == null) {
			Debug.Log ("Cannot find 'GameController' script");
		}
	}

	// add scores with enum
	void OnTriggerExit(Collider other){

		// The enum picks which GameController counter gets the point.
		switch (player) {
		case playerSelect.player1:									// player 1 
			if (other.tag == "LevelSegment") {
				gameController.AddScore (1);
			}
			break;
		case playerSelect.player2:									// player 2
			if (other.tag == "LevelSegment") {
				gameController.p2AddScore (1);
			}
			break;
		case playerSelect.player3:									// player 3
			if (other.tag == "LevelSegment") {
				gameController.p3AddScore (1);
			}
			break;
		case playerSelect.player4:									// player 4
			if (other.tag == "LevelSegment") {
				gameController.p4AddScore (1);
			}
			break;
		}

	}
	//enum selects variables
	public enum playerSelect {player1, player2, player3, player4};
}
