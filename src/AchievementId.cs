/// <summary>
/// Named after the achievement assets: Achievement_CompleteLevel_First gives CompleteLevel_First.
/// </summary>
public enum AchievementId
{
	/// <summary>
	/// The names are used as written: the JSON list reads ids by name, and LoadAchievementIcon
	/// builds each icon path from the name, so renaming a member breaks both lookups.
	/// </summary>
	CollectCurrency_Easy,
	CollectCurrency_Hard,
	CollectCurrency_Normal,
	CollectStars_Easy,
	CollectStars_Hard,
	CollectStars_Normal,
	CompleteLevels_Easy,
	CompleteLevels_Hard,
	CompleteLevels_Normal,
	CompleteLevel_First,
	DestroyEnemy_Easy,
	DestroyEnemy_Hard,
	DestroyEnemy_Normal,
	MasterAeroBoots,
	MasterArmorCharge,
	MasterBakarPunch,
	MasterCamofur,
	MasterIRIS,
	MasterPawSprint,
	MasterPawStrike,
	MasterPlasmaShield,
	MasterYoyoBlast,
	MasterYoyoBounce,
	MasterYoyoShield,
	PlayerRevival_First,
	UpgradesCompleted_Ali,
	UpgradesCompleted_Bakar,
	UpgradesCompleted_Comot,
	Upgrade_First
}
