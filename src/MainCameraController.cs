using UnityEngine;
using DG.Tweening;

/// <summary>
/// The main camera's controller; shakes the camera for level effects.
/// </summary>
public class MainCameraController : Singleton<MainCameraController>
{
    public void Shake(CameraShakeSettings settings)
    {
        // Completing a running shake first puts the camera back before the new shake starts.
        transform.DOComplete();
        transform.DOShakePosition(settings.duration, settings.strength, settings.vibrato).SetUpdate(settings.isIndependentUpdate);
    }
}
