/*
 * Each frame advances the waypoint mover and moves this transform toward the current waypoint at a
 * fixed speed. It snaps onto the waypoint once within pickNextWaypointDistance.
 */
using UnityEngine;

public class SimpleWaypointTransformMover : MonoBehaviour
{
	public WaypointMover waypointMover;
	public float speed = 5.0f;

	protected virtual void Update()
	{
		waypointMover.UpdateMover();
		Transform target = waypointMover.GetCurrentWaypoint();
		if (target == null)
		{
			return;
		}

		// Update direction towards target
		Vector3 direction = target.position - transform.position;
		if (direction.sqrMagnitude <= Mathf.Pow(waypointMover.pickNextWaypointDistance, 2))
		{
			transform.position = target.position;
		}
		else
		{
			transform.position += (direction.normalized * speed * GameTime.deltaTime);
		}
	}
}
