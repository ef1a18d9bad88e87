// Replacement for the outside Velnotia position system, not the original: written from the calls
// of FinishLine, with only the members it calls.
using System.Collections.Generic;
using UnityEngine;

namespace Velnotia.PositionSystem
{
	/// <summary>
	/// A car's place in the race, on the car's root object.
	/// </summary>
	public class CarHandler : MonoBehaviour {
		public int currentLap;
		public int numbersOfCrossedTheCheckPoint;
		public LapTimer Timer;
		private int nextPointIndex;

		void Start()
		{
			Timer = new LapTimer();
		}

		public int getNextPointIndexSystem()
		{
			return nextPointIndex;
		}

		public void CrossedNextPoint()
		{
			numbersOfCrossedTheCheckPoint++;
			nextPointIndex = (nextPointIndex + 1) % FindObjectOfType<RoadPositionSystem>().getNumbersOfCheckPoints();
		}
	}

	/// <summary>
	/// Records the time of each lap, from the car's start.
	/// </summary>
	public class LapTimer {
		public List<float> lapTimes = new List<float>();
		private float lapStart = Time.time;

		public void setNextLap()
		{
			lapTimes.Add(Time.time - lapStart);
			lapStart = Time.time;
		}
	}
}
