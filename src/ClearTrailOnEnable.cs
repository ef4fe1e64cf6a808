/*
 * Clears a trail on enable, falling back to this object's TrailRenderer.
 */
using UnityEngine;

public class ClearTrailOnEnable : MonoBehaviour
{
	public TrailRenderer trail;

	void OnEnable()
	{
		if(trail == null)
			trail = GetComponent<TrailRenderer>();

		if (trail != null)
			trail.Clear();
	}
}
