// Replacement for the outside Velnotia position system, not the original: written from the calls
// of FinishLine, with only the members it calls.
using UnityEngine;

namespace Velnotia.PositionSystem
{
	/// <summary>
	/// Holds the race: its walls, in the order cars cross them with the finish line first, and its
	/// number of laps, which it hands on to the FinishLine.
	/// </summary>
	public class RoadPositionSystem : MonoBehaviour {
		public RoadWall[] walls;
		public int numbersOfLaps;

		void Awake()
		{
			for (int i = 0; i < walls.Length; i++)
			{
				walls[i].wallIndex = i;
			}
			FinishLine finishLine = FindObjectOfType<FinishLine>();
			finishLine.isLap = numbersOfLaps > 0;
			finishLine.numbersOfLaps = numbersOfLaps;
		}

		public int getNumbersOfCheckPoints()
		{
			return walls.Length;
		}
	}
}
