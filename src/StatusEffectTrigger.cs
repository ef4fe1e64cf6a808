using UnityEngine;

/// <summary>
/// 지정된 StatusEffect를 트리거.
/// </summary>
public class StatusEffectTrigger : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
