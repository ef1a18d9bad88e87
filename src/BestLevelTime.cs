using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BestLevelTime : MonoBehaviour {

	[SerializeField] private TextMesh bestTimeText;
	[SerializeField] int levelNumber;
	private float bestTime;

	void Awake(){
		// For a levelNumber of 2, the key is "level2BestTime".
		bestTime = PlayerPrefs.GetFloat ("level" + levelNumber + "BestTime", 9999f);
		//to display the local best time. if best time is not updated or not saved, it will not display the time
		  if (bestTime < 9999) {
			// Shows two decimals, so 12.5 becomes "12.50".
			bestTimeText.text = "best time: " + bestTime.ToString ("f2");
		}
		
	}

}
