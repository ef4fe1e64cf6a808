using System;
using UnityEngine;

/// <summary>
/// 스위치의 켬 순서 조건을 지정.
/// </summary>
public class SwitchSequenceGroup : MonoBehaviour
{
	public Switch[] orderedSwitches;

	void Start()
	{
		for (int i = 0; i < orderedSwitches.Length; i++)
		{
			Switch orderedSwitch = orderedSwitches[i];
			// The loop-local copy gives each lambda its own switch.
			orderedSwitch.ValueChangedEvent += (_) => { OnSwitchValueChanged(orderedSwitch); };
		}
	}

	void OnSwitchValueChanged(Switch target)
	{
		if (!target.isOn)
			return;

		int lastIndex = Array.IndexOf(orderedSwitches, target);
		// Index 0 is always allowed; -1 means the switch is not in the list.
		if (lastIndex <= 0)
			return;

		bool allOn = true;
		for (int i = 0; i < lastIndex; i++)
		{
			if (!orderedSwitches[i].isOn)
			{
				allOn = false;
				break;
			}
		}

		// All preceding switches are not turned on. Turn everything off.
		if (!allOn)
		{
			for (int i = 0; i < orderedSwitches.Length; i++)
			{
				// Turning switches off calls back here, but off values return at once, so this
				// does not recurse.
				orderedSwitches[i].isOn = false;
			}
		}
	}
}
