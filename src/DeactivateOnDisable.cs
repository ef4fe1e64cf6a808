/*
 * Deactivates its GameObject whenever this component is disabled.
 */
using UnityEngine;

public class DeactivateOnDisable : MonoBehaviour
{
	void OnDisable()
	{
		gameObject.SetActive(false);
	}
}
