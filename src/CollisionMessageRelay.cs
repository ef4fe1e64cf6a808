/*
 * Forwards this object's trigger and collision enter and exit messages to C# events, passing
 * itself as the sender so that one handler can serve several relays. A message that has no
 * subscribers is dropped.
 */
using UnityEngine;

/// <summary>
/// OnTrigger~~, OnCollision~~을 다른 스크립트로 전달.
/// </summary>
public class CollisionMessageRelay : MonoBehaviour
{
	public event System.Action<CollisionMessageRelay, Collider> TriggerEnterEvent;
	public event System.Action<CollisionMessageRelay, Collider> TriggerExitEvent;

	public event System.Action<CollisionMessageRelay, Collision> CollisionEnterEvent;
	public event System.Action<CollisionMessageRelay, Collision> CollisionExitEvent;

	private void OnTriggerEnter(Collider otherCollider)
	{
		if(TriggerEnterEvent != null)
		{
			TriggerEnterEvent(this, otherCollider);
		}
	}

	private void OnTriggerExit(Collider otherCollider)
	{
		if (TriggerExitEvent != null)
		{
			TriggerExitEvent(this, otherCollider);
		}
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (CollisionEnterEvent != null)
		{
			CollisionEnterEvent(this, collision);
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		if (CollisionExitEvent != null)
		{
			CollisionExitEvent(this, collision);
		}
	}
}
