/*
 * Marks a waypoint with a range for its stay duration.
 */
using UnityEngine;

public class WaypointTag : MonoBehaviour
{
	public FloatRange stayDuration;
}
