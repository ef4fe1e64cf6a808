using System;
using System.Collections.Generic;

/// <summary>
/// The equipment each character wears, part of the saved game.
/// </summary>
[Serializable]
public class PlayerEquipments
{
	public List<CharacterEquipmentSet> characterEquipmentSets = new List<CharacterEquipmentSet>();

	/// <summary>
	/// A character with nothing saved gets an empty set.
	/// </summary>
	public CharacterEquipmentSet GetCharacterEquipmentSet(CharacterId id)
	{
		var equipmentSet = characterEquipmentSets.Find(set => set.characterId == id);
		if (equipmentSet == null)
		{
			equipmentSet = new CharacterEquipmentSet();
			equipmentSet.characterId = id;
			characterEquipmentSets.Add(equipmentSet);
		}
		return equipmentSet;
	}
}
