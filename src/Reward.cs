using System;

[Serializable]
public class Reward
{
	public RewardType type;
	/// <summary>
	/// The consumable item given, e.g. "SmallRecovery"; unused for currency.
	/// </summary>
	public string itemId;
	public int amount = 1;
}
