/*
 * Keeps the player's saved progress, which is serialized as a whole. Each method that changes it
 * then writes the full save through GameDataManager.Save. A repeated reward claim or debut
 * character returns early, so it neither changes nor saves anything.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The saved game. Each change is written through GameDataManager.Save.
/// </summary>
[Serializable]
public class GameData
{
	public List<AchievementId> claimedAchievementRewards = new List<AchievementId>();
	/// <summary>
	/// Best score of each completed level, by level name.
	/// </summary>
	public Dictionary<string, int> completedGameLevelScores = new Dictionary<string, int>();
	public List<CharacterId> debutCharacters = new List<CharacterId>();
	/// <summary>
	/// Count of each consumable item received, by item id.
	/// </summary>
	public Dictionary<string, int> consumableItems = new Dictionary<string, int>();
	public int currency;
	public PlayerEquipments playerEquipments = new PlayerEquipments();
	public LevelObjectRecord levelObjectRecord = new LevelObjectRecord();

	public bool IsAchievementRewardClaimed(AchievementId id)
	{
		return claimedAchievementRewards.Contains(id);
	}

	public void ClaimAchievementReward(AchievementId id)
	{
		if (claimedAchievementRewards.Contains(id))
			return;

		claimedAchievementRewards.Add(id);
		GameDataManager.Save();
		// The reward is looked up by achievement id, and the duplicate check above means it is
		// given once per id.
		RewardManager.GiveReward(AchievementManager.GetAchievementData(id).reward);
	}

	public int GetCompletedGameLevelScoreTotal()
	{
		int total = 0;
		// Adds up the best scores, so levels scored 120 and 80 give 200, and no completed levels
		// give 0.
		foreach (var score in completedGameLevelScores.Values)
		{
			total += score;
		}
		return total;
	}

	public void AddDebutCharacter(CharacterId id)
	{
		if (debutCharacters.Contains(id))
			return;

		debutCharacters.Add(id);
		GameDataManager.Save();
	}

	public void AddConsumableItem(string itemId, int amount)
	{
		int count;
		// A missing item leaves count at 0, so a first add of 3 stores 3.
		consumableItems.TryGetValue(itemId, out count);
		consumableItems[itemId] = count + amount;
		GameDataManager.Save();
	}

	public void AddCurrency(int amount)
	{
		currency += amount;
		GameDataManager.Save();
	}
}
