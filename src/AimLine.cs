/*
 * Draws a two-point LineRenderer from an origin along its forward direction. The line is cut short
 * where a raycast hits a non-trigger collider in the chosen layers, and that collider is exposed.
 * UpdateAimLine runs every frame when autoUpdate is set and is otherwise called by hand; setup
 * happens on its first call.
 */
using UnityEngine;

/// <summary>
/// 조준선.
/// </summary>
public class AimLine : MonoBehaviour
{
	public Transform origin;
	public LineRenderer aimLine;

	public float aimDistance = 10;
	public LayerMask obstacleLayers = ~0;

	public bool autoUpdate;

	public Collider hitCollider { get; private set; }

	private bool isInitialized;
	
	RaycastHit aimRaycastHit = new RaycastHit();

	void Initialize()
	{
		isInitialized = true;

		aimLine.positionCount = 2;

		if (origin == null)
			origin = transform;
	}

	void OnEnable()
	{
		Update();
	}

	void Update()
	{
		if (autoUpdate)
			UpdateAimLine();
	}

	public void UpdateAimLine()
	{
		if (!isInitialized)
			Initialize();

		Vector3 pointA = origin.position;
		Vector3 pointB = origin.position + origin.forward * aimDistance;

		// Cleared on each call so that a miss reports null rather than the previous hit.
		hitCollider = null;

		if (Physics.Raycast(
			origin.position,
			origin.forward,
			out aimRaycastHit,
			aimDistance,
			obstacleLayers,
			QueryTriggerInteraction.Ignore))
		{
			pointB = aimRaycastHit.point;
			hitCollider = aimRaycastHit.collider;
		}

		aimLine.SetPosition(0, pointA);
		aimLine.SetPosition(1, pointB);
	}
}
