using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BestLevelScore : MonoBehaviour {

	[SerializeField] private TextMesh bestScoreText;
	/// <summary>
	/// Must equal that level's scene name, because PlayerMaxScore saves under the scene name plus
	/// "BestScore".
	/// </summary>
	[SerializeField] private string levelName;
	private int bestScore;

	void Awake(){
		bestScore = PlayerPrefs.GetInt (levelName + "BestScore");
	}
	// adds text to be seen if the local best score is above 0
	void Start () {
		
		if (bestScore > 0) {
			bestScoreText.text = "best Score: " + bestScore.ToString ();
		}
		if (bestScore == 0) {
			bestScoreText.text = "best score: not set";

		}
	}

}
