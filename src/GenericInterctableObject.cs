using UnityEngine;

/// <summary>
/// An object that the player's InteractableObjectHandler can interact with.
/// </summary>
public class GenericInterctableObject : MonoBehaviour
{
	public virtual bool CanInteract(InteractableObjectHandler handler)
	{
		// A hidden or disabled object, such as a collected chest still held by the handler, offers
		// nothing.
		return enabled && gameObject.activeInHierarchy;
	}

	/// <summary>
	/// Called when the handler's interaction button is pressed while this object can interact.
	/// </summary>
	public virtual void OnInteractionButtonDown()
	{
	}
}
