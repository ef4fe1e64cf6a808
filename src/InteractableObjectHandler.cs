using UnityEngine;

/// <summary>
/// The player's side of interaction: keeps the interactable object whose trigger it is in, and
/// interacts with it when the interaction button is pressed.
/// </summary>
public class InteractableObjectHandler : MonoBehaviour
{
	private GenericInterctableObject _interactableObject;

	private void OnTriggerEnter(Collider otherCollider)
	{
		GenericInterctableObject interactableObject = otherCollider.GetComponent<GenericInterctableObject>();
		if (interactableObject != null)
			_interactableObject = interactableObject;
	}

	private void OnTriggerExit(Collider otherCollider)
	{
		// Only leaving the object in hand drops it.
		if (otherCollider.GetComponent<GenericInterctableObject>() == _interactableObject)
			_interactableObject = null;
	}

	public void OnInteractionButtonDown()
	{
		if (_interactableObject != null && _interactableObject.CanInteract(this))
			_interactableObject.OnInteractionButtonDown();
	}
}
