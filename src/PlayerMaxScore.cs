using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows one player's saved max score and raises the level's stored best score when it is beaten.
/// </summary>
public class PlayerMaxScore : MonoBehaviour {

	[SerializeField] private TextMesh playerScoreText ;				// displays the player's max score
	[SerializeField] private TextMesh playerWinText ;				// dispolays player's win message
	private int playerScore;					// player's score
	private int bestScore;			// level's best score
	private string levelName;		// for the best score for each level
	[SerializeField] player Player;



	void Awake() {
		levelName = SceneManager.GetActiveScene().name;
		//score text
		if(NumberOfPlayers.instance.onePlayer == true) {
			playerWinText.text = string.Empty;
		}
	}
	void Start() {
		// The key is the active scene name plus "BestScore", which BestLevelScore also reads. A
		// missing key reads as 0. Read in Start, after every Awake, so a best raised by another
		// player's display in this scene is compared.
		bestScore = PlayerPrefs.GetInt(levelName+"BestScore");
		// get the current player score
		switch (Player) {
		case player.player1:
			playerScore = PlayerPrefs.GetInt ("p1MaxScore");
			//player asigns score
			if (playerScore > 0) {
				playerScoreText.text = "score: " + playerScore + "!";
				//sets the local best score to be shown to the players
				if (playerScore > bestScore) {
					PlayerPrefs.SetInt (levelName + "BestScore", playerScore);
				}
			}
			//player does not assign score
			else {
				playerScoreText.text = string.Empty;
			}
			break;
		case player.player2:
			playerScore = PlayerPrefs.GetInt ("p2MaxScore");
			//player asigns score
			if (playerScore > 0) {
				playerScoreText.text = "score: " + playerScore + "!";
				//player asigns score
				if (playerScore > 0) {
					playerScoreText.text = "score: " + playerScore + "!";
					//sets the local best score to be shown to the players
					if (playerScore > bestScore) {
						PlayerPrefs.SetInt (levelName + "BestScore", playerScore);
					}
				}
			}
			//player does not assign score
			else {
				playerScoreText.text = string.Empty;
			}
			break;
		case player.player3:
			playerScore = PlayerPrefs.GetInt ("p3MaxScore");
			//player asigns score
			if (playerScore > 0) {
				playerScoreText.text = "score: " + playerScore + "!";
				//player asigns score
				if (playerScore > 0) {
					playerScoreText.text = "score: " + playerScore + "!";
					//sets the local best score to be shown to the players
					if (playerScore > bestScore) {
						PlayerPrefs.SetInt (levelName + "BestScore", playerScore);
					}
				}
			}
			//player does not assign score
			else {
				playerScoreText.text = string.Empty;
			}
			break;
		case player.player4:
			playerScore = PlayerPrefs.GetInt ("p4MaxScore");
			//player asigns score
			if (playerScore > 0) {
				playerScoreText.text = "score: " + playerScore + "!";
				//player asigns score
				if (playerScore > 0) {
					playerScoreText.text = "score: " + playerScore + "!";
					//sets the local best score to be shown to the players
					if (playerScore > bestScore) {
						PlayerPrefs.SetInt (levelName + "BestScore", playerScore);
					}
				}
			}
			//player does not assign score
			else {
				playerScoreText.text = string.Empty;
			}
			break;
		}
	}
	private enum player {player1, player2, player3, player4};	// enum for selecting which player is asigned this dcript
}
