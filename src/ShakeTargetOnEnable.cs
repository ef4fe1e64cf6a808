/*
 * Shakes the target's position with DOTween each time this component is enabled, using the
 * CameraShakeSettings values.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// OnEnable시 대상의 위치를 Shake합니다.
/// </summary>
public class ShakeTargetOnEnable : MonoBehaviour
{
	public Transform target;
	public CameraShakeSettings settings;

	void OnEnable()
	{
		Shake();
	}

	public void Shake()
	{
		// Finishes any tween still running on the target so that shakes do not stack.
		target.DOComplete();
		target.DOShakePosition(
			settings.duration,
			settings.strength,
			settings.vibrato).SetUpdate(settings.isIndependentUpdate);
	}
}
