using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A door opened by its switches: it opens when every switch given with AddSwitch is on, and
/// closes again when one of them turns off. Others (e.g. EnemyDoorKeeper) may set isOpened directly.
/// </summary>
public class Door : MonoBehaviour
{
	private List<Switch> _switches = new List<Switch>();

	private bool _isOpened;
	public bool isOpened
	{
		get
		{
			return _isOpened;
		}

		set
		{
			if (_isOpened == value)
				return;

			_isOpened = value;
			OnOpenedChanged();
		}
	}

	public void AddSwitch(Switch doorSwitch)
	{
		_switches.Add(doorSwitch);
		doorSwitch.ValueChangedEvent += OnSwitchValueChanged;
	}

	private void OnSwitchValueChanged(bool isOn)
	{
		bool allOn = true;
		for (int i = 0; i < _switches.Count; i++)
		{
			if (!_switches[i].isOn)
			{
				allOn = false;
				break;
			}
		}

		isOpened = allOn;
	}

	/// <summary>
	/// Runs after each real change of isOpened.
	/// </summary>
	protected virtual void OnOpenedChanged()
	{
	}
}
