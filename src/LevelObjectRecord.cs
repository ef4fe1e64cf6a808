using System;
using System.Collections.Generic;

/// <summary>
/// Level objects that stay changed between plays, part of the saved game.
/// </summary>
[Serializable]
public class LevelObjectRecord
{
	public List<string> collectedTreasureChests = new List<string>();

	public bool IsTreasureChestCollected(string id)
	{
		return collectedTreasureChests.Contains(id);
	}

	public void RecordCollectedTreasureChest(string id)
	{
		if (collectedTreasureChests.Contains(id))
			return;

		collectedTreasureChests.Add(id);
		GameDataManager.Save();
	}
}
