using System.Text.RegularExpressions;

public static class RewardManager
{
	/// <summary>
	/// Records what the reward gives in the saved game.
	/// </summary>
	public static void GiveReward(Reward reward)
	{
		switch (reward.type)
		{
			case RewardType.ConsumableItem:
				GameDataManager.gameData.AddConsumableItem(reward.itemId, reward.amount);
				break;
			case RewardType.Currency:
				GameDataManager.gameData.AddCurrency(reward.amount);
				break;
		}
	}

	/// <summary>
	/// "Small Recovery x3" for items, "500 Coins" for currency.
	/// </summary>
	public static string GetRewardName(Reward reward)
	{
		if (reward.type == RewardType.Currency)
			return reward.amount + " Coins";

		// Splits the item id at its inner capitals: "SmallRecovery" reads "Small Recovery".
		return Regex.Replace(reward.itemId, "\\B([A-Z])", " $1") + " x" + reward.amount;
	}
}
