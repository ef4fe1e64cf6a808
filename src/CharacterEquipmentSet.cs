using System;
using System.Collections.Generic;

/// <summary>
/// One character's equipped item names, by equipment type.
/// </summary>
[Serializable]
public class CharacterEquipmentSet
{
	public CharacterId characterId;
	public Dictionary<EquipmentType, string> equipments = new Dictionary<EquipmentType, string>();

	/// <summary>
	/// Null when nothing of that type is equipped.
	/// </summary>
	public string GetEquipment(EquipmentType type)
	{
		string equipment;
		equipments.TryGetValue(type, out equipment);
		return equipment;
	}
}
