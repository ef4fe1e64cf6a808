/// <summary>
/// Chooses how RewardManager gives a reward: an item by id, or currency.
/// </summary>
public enum RewardType
{
	ConsumableItem,
	Currency
}
