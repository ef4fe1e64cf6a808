/*
 * A switch that registers with an optional Door in Awake. Setting isOn to a new value records the
 * on time and activates the listed objects when turning on. It then calls OnValueChanged, which
 * raises ValueChangedEvent and plays onSound, and finally invokes the matching UnityEvent; setting
 * the same value does nothing.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 주로 Door와 연계되는 스위치.
/// </summary>
public class Switch : MonoBehaviour, ISwitchable
{
	public Door door;

	public bool autoTurnOff;
	public float autoTurnOffTime = 1;
	public bool shouldAutoTurnOffIfDoorIsOpened = true;

	public GameObject[] objectsToActivateOnSwitchOn;

	public AudioClip onSound;

	public UnityEvent switchOnEvent;
	public UnityEvent switchOffEvent;

	public event System.Action<bool> ValueChangedEvent;

	private bool _isOn;
	public bool isOn
	{
		get
		{
			return _isOn;
		}

		set
		{
			if (_isOn == value)
				return;
			
			_isOn = value;

			if (_isOn)
				onTime = Time.time;

			if (_isOn && objectsToActivateOnSwitchOn != null)
			{
				for (int i = 0; i < objectsToActivateOnSwitchOn.Length; i++)
				{
					objectsToActivateOnSwitchOn[i].SetActive(true);
				}
			}

			OnValueChanged();

			if (_isOn && switchOnEvent != null)
				switchOnEvent.Invoke();
			else if (!_isOn && switchOffEvent != null)
				switchOffEvent.Invoke();
		}
	}

	protected float onTime;

	protected virtual void Awake()
	{
		if (door != null)
			door.AddSwitch(this);

	}

	protected virtual void Update()
	{
		ProcessAutoTurnOff();
	}

	// 자동으로 Off 처리.
	protected virtual void ProcessAutoTurnOff()
	{
		if (autoTurnOff && isOn) // Switch가 ON 되어 있을 때.
		{
			// 문이 열려 있을 때에는 처리하지 않는다.
			if (door != null && !shouldAutoTurnOffIfDoorIsOpened && door.isOpened)
				return;

			// onTime is not reset while an opened door holds the switch on, so once the door
			// closes the switch turns off at once if autoTurnOffTime has already passed.
			if (Time.time - onTime > autoTurnOffTime)
			{
				isOn = false;
			}
		}
	}

	protected virtual void OnValueChanged()
	{
		if (ValueChangedEvent != null)
			ValueChangedEvent(isOn);

		// 동작시.
		if (isOn)
		{
			AudioManager.PlaySoundAtPoint(onSound, transform.position);
		}
	}
}
