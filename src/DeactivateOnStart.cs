/*
 * Deactivates its GameObject in Start, before its first frame runs.
 */
using UnityEngine;

public class DeactivateOnStart : MonoBehaviour 
{
	void Start()
	{
		gameObject.SetActive(false);
	}
}
