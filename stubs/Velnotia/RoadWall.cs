// Replacement for the outside Velnotia position system, not the original: written from the calls
// of FinishLine, with only the members it calls.
using UnityEngine;

namespace Velnotia.PositionSystem
{
	/// <summary>
	/// A checkpoint wall across the road. A car crossing it in order counts the crossing and moves
	/// on to the next wall. The crossing counts as the car leaves the wall, so that a FinishLine on
	/// the same wall reads the car's next point before it moves on.
	/// </summary>
	public class RoadWall : MonoBehaviour {
		public int wallIndex;

		void OnTriggerExit(Collider other)
		{
			CarHandler car = other.transform.root.gameObject.GetComponent<CarHandler>();
			if (other.tag != "Car" || car == null)
			{
				return;
			}
			if (car.getNextPointIndexSystem() == wallIndex)
			{
				car.CrossedNextPoint();
			}
			else
			{
				Debug.LogWarning(car.name + " crossed wall " + wallIndex + " out of order.");
			}
		}
	}
}
