using UnityEngine;

/// <summary>
/// 화면에 나타날 시 카메라 진동.
/// </summary>
public class CameraShakeOnVisible : CameraShakeBehaviour
{
    public bool shakeOnce = true;

    bool shook;

    void OnBecameVisible()
    {
        // shook resets on disable, so a pooled object shakes once per activation.
        if (shakeOnce && shook)
            return;

        shook = true;
        Shake();
    }

    void OnDisable()
    {
        shook = false;
    }
}
