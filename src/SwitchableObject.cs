/*
 * Switchable state that invokes switchOnEvent or switchOffEvent whenever isOn changes. In this
 * class assigning isOn its own value is ignored by the no-change check, so Start calls
 * OnValueChanged directly to apply the serialized starting value.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Switchable Object. GameObject가 아닌 MonoBehaviour를 기준으로 활용방식이 다름.
/// </summary>
public class SwitchableObject : MonoBehaviour, ISwitchable 
{
	public UnityEvent switchOnEvent;
	public UnityEvent switchOffEvent;

	[SerializeField]
	bool _isOn;

	public virtual bool isOn 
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

			OnValueChanged();
		} 
	}

	protected virtual void Start()
	{
		isOn = isOn;

		OnValueChanged();
	}

	public void ToggleOnOff()
	{
		isOn = !isOn;
	}

	protected virtual void OnValueChanged()
	{
		if (_isOn && switchOnEvent != null)
		{
			switchOnEvent.Invoke();
		}
		else if (!_isOn && switchOffEvent != null)
		{
			switchOffEvent.Invoke();
		}
	}
}
