/*
 * A switchable that first fires its own events and then copies its isOn to each listed
 * SwitchableObject, skipping null entries and itself. Children that already hold that value ignore
 * the assignment.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 그룹화된 스위치. 자식 Switch 목록을 1개의 Switch처럼 제어.
/// </summary>
public class SwitchableObjectGroup : SwitchableObject
{
	public List<SwitchableObject> switchableObjects = new List<SwitchableObject>();

	protected override void OnValueChanged()
	{
		base.OnValueChanged();

		for (int i = 0; i < switchableObjects.Count; i++)
		{
			SwitchableObject switchableObject = switchableObjects[i];

			if (switchableObject == null || switchableObject == this)
				continue;
			else
				switchableObjects[i].isOn = isOn;
		}
	}
}
