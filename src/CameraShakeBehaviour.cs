using UnityEngine;

/// <summary>
/// 카메라 이펙트 인터페이스.
/// </summary>
public class CameraShakeBehaviour : MonoBehaviour
{
	public CameraShakeSettings settings;
	
	public void Shake()
	{
		// Requires a MainCameraController singleton in the scene.
		Singleton<MainCameraController>.instance.Shake(settings);
	}
}
