/*
 * Flips the target's ISwitchable after onDuration while it is on and after offDuration while it is
 * off, using GameTime. It disables itself if the target has no ISwitchable.
 */
using UnityEngine;
using DG.Tweening;

public class SwitchableOnOffTimer : MonoBehaviour
{
	public GameObject target;

	public float onDuration = 1;
	public float offDuration = 1;

	public float elapsedTime;
	private float duration;

	private ISwitchable switchableObject;

	void Start()
	{
		switchableObject = target.GetComponent<ISwitchable>();
		if (switchableObject == null)
			enabled = false;
	}

	void Update()
	{
		elapsedTime += GameTime.deltaTime;

		duration = switchableObject.isOn ? onDuration : offDuration;
		if (elapsedTime > duration)
		{
			// Subtracting keeps the overshoot, so 1.02 elapsed over a 1-second phase leaves 0.02.
			elapsedTime -= duration;
			switchableObject.isOn = !switchableObject.isOn;
		}

	}
}
