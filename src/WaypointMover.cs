using UnityEngine;

/// <summary>
/// Keeps the current waypoint of a looping route for the object it sits on (the moving object).
/// A waypoint counts as reached within pickNextWaypointDistance; the next one becomes current after
/// a stay drawn from the waypoint's WaypointTag, or at once when it has none.
/// </summary>
public class WaypointMover : MonoBehaviour
{
	public Transform[] waypoints;
	public float pickNextWaypointDistance = 0.1f;

	private int _currentIndex;
	private bool _isStaying;
	private float _stayTimeLeft;

	public Transform GetCurrentWaypoint()
	{
		if (waypoints.Length == 0)
			return null;

		return waypoints[_currentIndex];
	}

	public void UpdateMover()
	{
		Transform waypoint = GetCurrentWaypoint();
		if (waypoint == null)
			return;

		if (!_isStaying)
		{
			if ((waypoint.position - transform.position).sqrMagnitude > Mathf.Pow(pickNextWaypointDistance, 2))
				return;

			// Reached: the stay starts counting in this same update.
			WaypointTag waypointTag = waypoint.GetComponent<WaypointTag>();
			_stayTimeLeft = waypointTag != null ? waypointTag.stayDuration.GetRandomValue() : 0;
			_isStaying = true;
		}

		_stayTimeLeft -= GameTime.deltaTime;
		if (_stayTimeLeft <= 0)
		{
			_isStaying = false;
			_currentIndex = (_currentIndex + 1) % waypoints.Length;
		}
	}
}
