/*
 * Counts laps for cars entering this trigger and ends the race when the first car qualifies. A
 * crossing counts only when it matches the car's next expected wall. When a car exceeds the lap
 * count with enough checkpoints crossed, the win text is set and a scene named after that car
 * loads five seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//Alerts the game when a player or agent crosses the Finish Line
namespace Velnotia.PositionSystem
{
	[RequireComponent(typeof(RoadWall))]
	public class FinishLine : MonoBehaviour {
		/// <summary>
		/// Once cleared, later qualifying cars cannot trigger a second finish.
		/// </summary>
		private bool noPlayerHasFinished;
		[HideInInspector] public bool isLap;
		[HideInInspector] public int numbersOfLaps;
		
		private RoadPositionSystem roadPositionSystem;
		private RoadWall roadWall;

		private string WinCar; // Used for determining the scene loaded after finish line

		void Start()
		{
			roadWall = GetComponent<RoadWall>();
			noPlayerHasFinished = true;

		}
		
		void OnTriggerEnter(Collider other)
		{
			if(other.tag == "Car") 
			{

				CarHandler crossedCar = other.transform.root.gameObject.GetComponent<CarHandler>();
				
				if( crossedCar != null && crossedCar.getNextPointIndexSystem() == roadWall.wallIndex)
				{
					crossedCar.currentLap++;
					Debug.Log(crossedCar.currentLap);

					// The first crossing takes the lap count to 1, which starts the race, so no
					// lap split is recorded.
					if (isLap && crossedCar.currentLap != 1)
					{
						Debug.Log ("Crossed car: " + crossedCar.currentLap);
						crossedCar.Timer.setNextLap();
					}
					if (crossedCar.currentLap > numbersOfLaps && crossedCar.numbersOfCrossedTheCheckPoint >= howManyPointsShouldCrossToComplete() && noPlayerHasFinished)
					{
						noPlayerHasFinished = false;
						//Call End Game Method
						doFinishLine(crossedCar);
					}
					return;
				}
				else
				{
					Debug.LogWarning("You've missed some check point.");
				}

			}
		}

		private void doFinishLine(CarHandler crossedCar)
		{

			// To win
			GameObject PlayerWinsText = GameObject.FindWithTag("PlayerWinsText");
			GUIText PlayerWinsTextGUI = PlayerWinsText.GetComponent<GUIText>();
			PlayerWinsTextGUI.text = crossedCar.name + " WINS!";
			
			// Background on the front
			GameObject PlayerWinsText_BG = GameObject.FindWithTag("PlayerWinsText_BG");
			GUIText PlayerWinsTextGUI_BG = PlayerWinsText_BG.GetComponent<GUIText>();
			PlayerWinsTextGUI_BG.text = crossedCar.name + " WINS!";

			WinCar = crossedCar.name; // find out who won
			
			// Invoke looks the method up by name, so renaming LeaveToFinish would stop the scene
			// change.
			Invoke ("LeaveToFinish", 5f);
		}

		private int howManyPointsShouldCrossToComplete()
		{
			if(roadPositionSystem == null)
			{
				roadPositionSystem = FindObjectOfType<RoadPositionSystem>();
			}

			// With 5 checkpoints and 3 laps this gives 15; with 0 laps it gives 5.
			return numbersOfLaps == 0 ? roadPositionSystem.getNumbersOfCheckPoints() : (roadPositionSystem.getNumbersOfCheckPoints() * numbersOfLaps);
		}

		void LeaveToFinish() //To load the winner's scene
		{
			// A car named "Red" loads "RedWinScene01".
			SceneManager.LoadScene (WinCar + "WinScene01");
		}

	}
}
