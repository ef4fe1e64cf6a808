/*
 * Shows this object with a pop-in scale tween and hides it after activeDuration seconds. Calling
 * ToggleActive(true) while it is already shown only restarts the timer.
 */
using DG.Tweening;
using UnityEngine;

public class AlertIconController : MonoBehaviour
{
	public float activeDuration = 1;
	public float tweenDuration = 0.3f;

	private float elapsedActiveTime;

	public void ToggleActive(bool value)
	{
		if(!gameObject.activeInHierarchy && value)
		{
			transform.localScale = Vector3.zero;

			transform.DOScale(Vector3.one, tweenDuration)
				.SetEase(Ease.OutBack, 5);
		}

		gameObject.SetActive(value);
		elapsedActiveTime = 0;
	}

	private void Update()
	{
		elapsedActiveTime += Time.deltaTime;

		if(elapsedActiveTime > activeDuration)
		{
			ToggleActive(false);
		}
	}
}
