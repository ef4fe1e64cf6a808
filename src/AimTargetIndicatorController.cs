/*
 * When enabled, grows the indicator from zero to indicatorScale along the curve, then returns the
 * whole object to ObjectPool once that tween completes. Each frame it casts straight down and
 * places the indicator at the hit height plus hoverHeight.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Aim 마커.
/// </summary>
public class AimTargetIndicatorController : MonoBehaviour
{
	public Transform indicator;
	public AnimationCurve scaleTweenCurve;
	public LayerMask layerMask = ~0;

	public float raycastDistance = 5;
	public float hoverHeight = 0.01f;
	public float indicatorScale = 1;
	public float scaleTweenDuration = 1;

	void OnEnable()
	{
		// Stops tweens left over from an earlier use of this pooled object before the new one
		// starts.
		indicator.DOKill();
		indicator.localScale = Vector3.zero;

		var tweener = indicator.DOScale(indicatorScale, scaleTweenDuration)
			.SetEase(scaleTweenCurve);
		tweener.OnComplete(() => ObjectPool.Recycle(gameObject));
	}

	void Update()
	{
		// 표지의 y값을 보정한다.
		RaycastHit hitInfo;
		if (Physics.Raycast(transform.position, Vector3.down, out hitInfo,
			raycastDistance, layerMask, QueryTriggerInteraction.Ignore))
		{
			Vector3 pos = indicator.position;
			pos.y = (hitInfo.point.y) + hoverHeight;
			indicator.position = pos;
		}
	}
}
