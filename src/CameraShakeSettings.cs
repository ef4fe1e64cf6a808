/*
 * Serializable shake parameters, which ShakeTargetOnEnable passes to a DOTween position shake.
 */
using System;

[Serializable]
public class CameraShakeSettings
{
	public bool isIndependentUpdate;
	public float duration = 0.3f;
	public float strength = 0.5f;
	public int vibrato = 30;
}
