/*
 * Reads the achievement definitions once from a JSON text resource and answers queries by id. An
 * achievement is completed when its entry's own progress reaches 1, and a hidden one counts as
 * revealed only once completed. Every query goes through the lazily read list, so the first call
 * pays for the load.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

public static class AchievementManager
{
	const string AchievementIconsPath = "Achievement/Icons/";

	static List<AchievementData> _achievementDataList;

	/// <summary>
	/// Read once from the JSON list at ProjectConstants.Resources.ACHIEVEMENT_DATA_LIST.
	/// </summary>
	public static List<AchievementData> achievementDataList
	{
		get
		{
			if (_achievementDataList == null)
			{
				var textAsset = Resources.Load<TextAsset>(ProjectConstants.Resources.ACHIEVEMENT_DATA_LIST);
				// Enums are read by their names, and IncludeFields is needed because
				// AchievementData keeps its data in public fields.
				var options = new JsonSerializerOptions { IncludeFields = true, Converters = { new JsonStringEnumConverter() } };
				_achievementDataList = JsonSerializer.Deserialize<List<AchievementData>>(textAsset.text, options);
			}
			return _achievementDataList;
		}
	}

	public static AchievementData GetAchievementData(AchievementId id)
	{
		// Find gives null when no entry has the id, and the methods below use the result without a
		// check, so they need an id that is in the list.
		return achievementDataList.Find(data => data.id == id);
	}

	/// <summary>
	/// The data entry itself reports the achievement's progress.
	/// </summary>
	public static AchievementData GetAchievementObject(AchievementId id)
	{
		return GetAchievementData(id);
	}

	public static bool IsAchievementCompleted(AchievementId id)
	{
		return GetAchievementObject(id).GetCurrentProgressPercent() >= 1f;
	}

	public static bool IsAchievementRevealed(AchievementId id)
	{
		// A non-hidden achievement is revealed without computing its progress.
		return !GetAchievementData(id).isHidden || IsAchievementCompleted(id);
	}

	public static Sprite LoadAchievementIcon(AchievementId id)
	{
		// Concatenating the enum uses its name, so CompleteLevel_First loads
		// "Achievement/Icons/CompleteLevel_First".
		return Resources.Load<Sprite>(AchievementIconsPath + id);
	}
}
