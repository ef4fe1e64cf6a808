using System.Collections;
using UnityEngine;

/// <summary>
/// Tints its renderers' materials with flashColor for flashDuration seconds, e.g. when an entity
/// is hurt.
/// </summary>
public class ObjectFlasher : MonoBehaviour
{
    public Renderer[] renderers;
    public Color flashColor = Color.white;
    public float flashDuration = 0.1f;

    private Color[] _originalColors;
    private bool _isFlashing;

    /// <summary>
    /// A flash during a flash starts the duration again and keeps the colours from before the
    /// first.
    /// </summary>
    public void Flash()
    {
        if (!_isFlashing)
        {
            _originalColors = new Color[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                _originalColors[i] = renderers[i].material.color;
                renderers[i].material.color = flashColor;
            }
            _isFlashing = true;
        }

        StopAllCoroutines();
        StartCoroutine(EndFlashAfterDuration());
    }

    private IEnumerator EndFlashAfterDuration()
    {
        yield return new WaitForSeconds(flashDuration);

        EndFlash();
    }

    /// <summary>
    /// Deactivation stops the coroutine, so the flash ends here too.
    /// </summary>
    private void OnDisable()
    {
        EndFlash();
    }

    private void EndFlash()
    {
        if (!_isFlashing)
        {
            return;
        }

        for (int i = 0; i < _originalColors.Length; i++)
        {
            renderers[i].material.color = _originalColors[i];
        }
        _isFlashing = false;
    }
}
