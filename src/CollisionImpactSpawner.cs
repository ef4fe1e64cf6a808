/*
 * Attaches a CollisionMessageRelay to a target, waits for that target's first usable collision,
 * spawns a pooled impact effect there turned to the surface normal, and then recycles itself.
 * Initialize must be called first. If no usable collision comes within activeDuration seconds of
 * Initialize, Update recycles the object anyway, and the relay is removed on deactivation or
 * disable.
 */
using UnityEngine;

public class CollisionImpactSpawner : MonoBehaviour
{
	public Transform impactEffectPrefab;
	public Vector3 impactEffectPositionOffset;

	public float activeDuration = 3;

	private CollisionMessageRelay collisionMessageRelay;

	private Entity attacker;
	private Transform target;
	private float activeStartTime;

	public void Initialize(Entity attacker, Transform target)
	{
		this.attacker = attacker;
		this.target = target;

		// Removes the relay from any earlier target so that it no longer reports to this spawner.
		if (collisionMessageRelay != null) // 이전에 처리되었을 경우 초기화.
			Destroy(collisionMessageRelay);

		collisionMessageRelay = target.gameObject.AddComponent<CollisionMessageRelay>();
		collisionMessageRelay.CollisionEnterEvent += OnTargetCollisionEnter;

		activeStartTime = Time.time;
	}

	private void Update()
	{
		if (Time.time - activeStartTime > activeDuration)
		{
			Deactivate();
		}
	}

	private void OnDisable()
	{
		if (collisionMessageRelay != null)
		{
			Destroy(collisionMessageRelay);
		}
	}

	private void Deactivate()
	{
		ObjectPool.Recycle(gameObject);

		if (collisionMessageRelay != null)
		{
			collisionMessageRelay.CollisionEnterEvent -= OnTargetCollisionEnter;
			Destroy(collisionMessageRelay);
		}
	}

	private void OnTargetCollisionEnter(CollisionMessageRelay sender, Collision collisionInfo)
	{
		if (!gameObject.activeInHierarchy)
			return;

		if (target == null || !target.gameObject.activeInHierarchy)
			return;

		if (collisionInfo.contacts.Length <= 0)
			return;

		Collider targetCollider = target.GetComponent<Collider>();

		if (targetCollider == null)
			return;

		// Puts the contact point on the target's bounding box, then casts from the target's
		// position toward that point against the other collider to find the surface normal.
		Vector3 contactEndPoint = targetCollider.ClosestPointOnBounds(collisionInfo.contacts[0].point);

		Ray ray = new Ray(target.position,
					contactEndPoint - target.position);
		RaycastHit hit = new RaycastHit();

		if (!collisionInfo.collider.Raycast(ray, out hit, Mathf.Infinity))
			return;

		Vector3 hitNormal = hit.normal;

		Quaternion quat = Quaternion.FromToRotation(Vector3.up, hitNormal);

		// The offset is authored with up as the surface normal, so it is rotated into the hit's
		// frame.
		contactEndPoint += quat * impactEffectPositionOffset;

		Transform impactEffect = ObjectPool.Spawn(impactEffectPrefab,
			contactEndPoint,
			quat
			);

		if (attacker != null)
		{
			ExplosionObject explosionObject = impactEffect.GetComponent<ExplosionObject>();
			if (explosionObject != null)
			{
				explosionObject.ownerEntity = attacker;
			}
		}

		Deactivate();
	}
}
