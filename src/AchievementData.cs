using System;
using UnityEngine;

/// <summary>
/// What an achievement's progress counts in the saved game.
/// </summary>
public enum AchievementProgressType
{
	CompletedLevels,
	Currency
}

/// <summary>
/// One entry of the achievement data list. It also serves as the achievement object that
/// reports progress.
/// </summary>
[Serializable]
public class AchievementData
{
	public AchievementId id;
	public string name;
	/// <summary>
	/// May hold {0}, which is replaced with the target.
	/// </summary>
	public string description;
	public string facebookId;
	public Reward reward;
	/// <summary>
	/// A hidden achievement is revealed once it is completed.
	/// </summary>
	public bool isHidden;
	public AchievementProgressType progressType;
	public int target = 1;

	public string formattedDescription
	{
		get { return string.Format(description, target); }
	}

	/// <summary>
	/// The counted value over the target, at most 1.
	/// </summary>
	public float GetCurrentProgressPercent()
	{
		var gameData = GameDataManager.gameData;
		int count = 0;
		switch (progressType)
		{
			case AchievementProgressType.CompletedLevels:
				count = gameData.completedGameLevelScores.Count;
				break;
			case AchievementProgressType.Currency:
				count = gameData.currency;
				break;
		}
		return Mathf.Min(1f, (float)count / target);
	}
}
