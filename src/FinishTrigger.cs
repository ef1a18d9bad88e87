using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FinishTrigger : MonoBehaviour {

	[SerializeField] private int nextLevelNumber;		// what level to load after win
	[SerializeField] private GUIText finishText;		// the visable word finish!
	[SerializeField] private GUIText finishTextBG;		// the not so visable word finish!
	public bool hasFinished;							// has the players finished the level?
	public bool isLastLevel;							// is it they next to last level
	public bool isToLevelSelect;						// are they in the last level?
	[SerializeField] private GameObject endLevelControl;// function to enable gameobject of the end of level controls
	[SerializeField] private GameObject resumeButton;	// button selected when the scene starts
	[SerializeField] private GameObject retryButton;	// button to retry game
	private GameObject player1Tooltip;					// player 1's UI tips, hidden at the finish
	private GameObject player1Reset;					// reset for player 1 players scoreboard button enables/disables
	private GameObject restartPoints;					// restart points object, disabled at the finish
	public EventSystem eventSystem;						// something used for buttons. Can't move without this thing
	
	/// <summary>
	/// Clearing the selection first makes the resume button selection take effect even if it is
	/// already selected.
	/// </summary>
	void Awake() {
		eventSystem.SetSelectedGameObject(null);
		eventSystem.SetSelectedGameObject (resumeButton);
	}
	
	
	void Start() {
		hasFinished = false;
		finishText.text = string.Empty;
		finishTextBG.text = string.Empty;
		// GameObject.Find only returns active objects with these exact names, so they must be
		// active when Start runs.
		player1Tooltip = GameObject.Find ("Player1_tooltip");
		player1Reset = GameObject.Find ("P1PlayerReset");
		restartPoints = GameObject.Find ("RestartPoints");
		endLevelControl.SetActive (false);

	}


	/// <summary>
	/// Fires for any collider that enters, every time one enters.
	/// </summary>
	void OnTriggerEnter() {
		player1Reset.SetActive (false);
		restartPoints.SetActive (false);
		hasFinished = true;
		PlayerFinish();
		// Invoke calls methods by name, so renaming LastLevel, ActivateMenu or SelectLevel breaks
		// these calls without a compile error.
		Invoke ("LastLevel", 2.0f);										// a delay to the last level; 2secs
		Invoke ("ActivateMenu", 0f);									// a delay to the active menu; 0secs
	}
	
	void PlayerFinish() {		// function that loads the trigger for the finished level and then asign how many levels are complete in the level select screen for the next level
		finishText.text = "Finish!";													// informs players of level end
		finishTextBG.text = "Finish!";													// this one is just the BG. Looks bad otherwise
		player1Tooltip.SetActive (false);												// disables player 1 tooltip
		endLevelControl.SetActive (true);												// enable level end function
		// Marks the next level as unlocked. For example, a nextLevelNumber of 3 sets "level3" to
		// 1.
		PlayerPrefs.SetInt ("level" + nextLevelNumber, 1);								// Sets which level will be unlocked
	}
	
	void ActivateMenu() {	// function to enable EventSystem so the players can use functions from that. Used as a nessecity for button clicks
		endLevelControl.SetActive (true);
		// Uses the same clear-then-select order as Awake.
		eventSystem.SetSelectedGameObject (null);
		eventSystem.SetSelectedGameObject (retryButton);
		Cursor.visible = true;															// Enables cursor to be used on the scene.

	}

	void LastLevel () {											// function to select to retreat back to level select (end of game)
		// After the 2-second delay, only levels flagged isToLevelSelect leave automatically.
		if (isToLevelSelect) {
			Invoke ("SelectLevel", 0f);							// go to level select if we are at the last level
		}
	}

	public void NextLevel () {									// click to go to level X
		if (isLastLevel) {
			SceneManager.LoadScene ("LastLevel");				// go to last level
		} else {
			// A scene named "level" plus nextLevelNumber must be in the build.
			SceneManager.LoadScene ("level" + nextLevelNumber);	// go to level X
		}
	}
	
	public void Retry() {										// click to go to retry button
		SceneManager.LoadScene (SceneManager.GetActiveScene().name);	// reload current level
	}
	
	public void SelectLevel () {								// go to level select
		SceneManager.LoadScene ("LevelSelect");					// go to level select
	}
	
}
