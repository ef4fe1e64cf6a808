using UnityEngine;

/// <summary>
/// OnEnable시 화면 흔들림.
/// </summary>
public class CameraShakeOnEnable : CameraShakeBehaviour
{
	void OnEnable()
	{
		Shake();
	}
}
