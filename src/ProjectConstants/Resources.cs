/*
 * Gathers asset names and slash-separated asset paths into one static class of public string
 * constants, grouped by #region blocks that mostly follow the first folder of each path (Audio,
 * Dialog, Items, Mission and so on). Every member is a public const string, so there is no state,
 * no initialisation order and no method to call: a caller reads Resources.SOME_NAME and receives
 * the literal text. The class checks nothing itself. Whether a value matches a real asset, and how
 * that asset is loaded, is decided wherever the constant is used.
 */
namespace ProjectConstants
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from, and it holds only static
    /// members. Const fields are implicitly static, so each entry is reached as Resources.NAME with
    /// no object. A const is compiled into each caller as its literal, so editing a value here
    /// reaches another assembly only when that assembly is rebuilt. In exchange, the constants can
    /// serve as switch case labels, attribute arguments and default parameter values, which static
    /// readonly fields cannot.
    /// </summary>
    public static class Resources
    {
        #region NAV_MESH

        /// <summary>
        /// A C# identifier cannot begin with a digit, so values that start with one get a leading k
        /// in their name, as here and in the k1 to k7 ending images further down. Like every entry
        /// in this region, the value is a bare name with no folder part and no file extension.
        /// </summary>
        public const string k1808_NAV_MESH = "1808_NavMesh";
        /// <summary>
        /// Names are built from the last segment of the value. Each lower-to-upper case change,
        /// hyphen, space or underscore becomes one underscore, and the result is upper-cased.
        /// Tracing CbtTut2_NavMesh: the breaks fall at Cbt, Tut2, the underscore, Nav and Mesh,
        /// giving CBT_TUT2_NAV_MESH, with the digit staying on the word before it.
        /// </summary>
        public const string CBT_TUT2_NAV_MESH = "CbtTut2_NavMesh";
        public const string CBT_TUT3_NAV_MESH = "CbtTut3_NavMesh";
        public const string DEMO_NAV_MESH = "Demo_NavMesh";
        /// <summary>
        /// #region and #endregion only fold text in an editor and create no scope, so an entry's
        /// region decides nothing about how it compiles or where it can be used. A run of capitals
        /// followed by lower case is not split: DOTweenSettings gives DOTWEEN_SETTINGS, not
        /// D_O_TWEEN.
        /// </summary>
        public const string DOTWEEN_SETTINGS = "DOTweenSettings";
        public const string ESCORT_TEST2_NAV_MESH = "EscortTest2_NavMesh";
        /// <summary>
        /// The value is entirely lower case while the name is upper case. String comparison with ==
        /// in C# is ordinal and case-sensitive, so code matching text against this entry must
        /// compare with the value, never with the spelling of the name.
        /// </summary>
        public const string FNDID = "fndid";
        public const string FNL_TUT_NAV_MESH = "FnlTut_NavMesh";
        public const string GADGET_LEVEL_FORCE_BARRIER_NAV_MESH = "GadgetLevel_ForceBarrier_NavMesh";
        public const string GADGET_LEVEL_INVISIBLE_FUR_NAV_MESH = "GadgetLevel_InvisibleFur_NavMesh";
        public const string GADGET_LEVEL_YOYO_SHIELD_NAV_MESH = "GadgetLevel_YoyoShield_NavMesh";
        /// <summary>
        /// The value contains a space, which the name replaces with an underscore: Holiday
        /// June_NavMesh becomes HOLIDAY_JUNE_NAV_MESH. Nothing here trims or normalises the text,
        /// so the space is passed on to whatever receives the constant.
        /// </summary>
        public const string HOLIDAY_JUNE_NAV_MESH = "Holiday June_NavMesh";
        public const string IDEA1_NAV_MESH = "Idea1_NavMesh";
        public const string IDEA3_NAV_MESH = "Idea3_NavMesh";
        public const string IDEA5_NAV_MESH = "Idea5_NavMesh";
        public const string IDEA6_NAV_MESH = "Idea6_NavMesh";
        public const string INTERN008_NAV_MESH = "Intern008_NavMesh";
        public const string INTERN010_NAV_MESH = "Intern010_NavMesh";
        public const string INTERN012_NAV_MESH = "Intern012_NavMesh";
        public const string LEVEL_0_NAV_MESH = "Level_0_NavMesh";
        /// <summary>
        /// The list is ordered as text rather than by number: after Level_0 comes Level_10, then
        /// Level_1, Level_21 and the rest, and Level_2 only appears after Level_29. Position has no
        /// meaning to the compiler, so a new entry may go anywhere, but keeping this order makes
        /// the lists easier to scan.
        /// </summary>
        public const string LEVEL_10_NAV_MESH = "Level_10_NavMesh";
        public const string LEVEL_1_NAV_MESH = "Level_1_NavMesh";
        public const string LEVEL_21_NAV_MESH = "Level_21_NavMesh";
        public const string LEVEL_26_NAV_MESH = "Level_26_NavMesh";
        public const string LEVEL_27_NAV_MESH = "Level_27_NavMesh";
        public const string LEVEL_28_NAV_MESH = "Level_28_NavMesh";
        public const string LEVEL_29_NAV_MESH = "Level_29_NavMesh";
        public const string LEVEL_2_NAV_MESH = "Level_2_NavMesh";
        public const string LEVEL_32_NAV_MESH = "Level_32_NavMesh";
        public const string LEVEL_34_NAV_MESH = "Level_34_NavMesh";
        public const string LEVEL_35_NAV_MESH = "Level_35_NavMesh";
        public const string LEVEL_36_NAV_MESH = "Level_36_NavMesh";
        public const string LEVEL_37_NAV_MESH = "Level_37_NavMesh";
        public const string LEVEL_3_NAV_MESH = "Level_3_NavMesh";
        public const string LEVEL_4_NAV_MESH = "Level_4_NavMesh";
        public const string LEVEL_5_NAV_MESH = "Level_5_NavMesh";
        public const string LEVEL_6_NAV_MESH = "Level_6_NavMesh";
        public const string LEVEL_7_NAV_MESH = "Level_7_NavMesh";
        public const string LEVEL_8_NAV_MESH = "Level_8_NavMesh";
        public const string LEVEL_9_NAV_MESH = "Level_9_NavMesh";
        /// <summary>
        /// Letters inside a segment are upper-cased in the name, so X37b gives X37B. Names must be
        /// unique within the class, so two values differing only in letter case would need names
        /// that differ in more than case.
        /// </summary>
        public const string LEVEL_X37B_NAV_MESH = "Level_X37b_NavMesh";
        public const string LSR_DSC_TUT2_NAV_MESH = "LsrDscTut2_NavMesh";
        public const string MISSION_MERDEKA2018_NAV_MESH = "MissionMerdeka2018_NavMesh";
        public const string NEW_IDEA_NAV_MESH = "NewIdea_NavMesh";
        /// <summary>
        /// Only a change from lower to upper case marks a word break, so the all-lower
        /// Picuslookalike stays one word, PICUSLOOKALIKE, in the name.
        /// </summary>
        public const string PICUSLOOKALIKE_NAV_MESH = "Picuslookalike_NavMesh";
        public const string SP_2_NAV_MESH = "Sp_2_NavMesh";
        public const string SP_4_NAV_MESH = "Sp_4_NavMesh";
        /// <summary>
        /// The value starts in lower case (test01), unlike its neighbours. The upper case of the
        /// name says nothing about the case of the stored text, so callers get test01_NavMesh
        /// exactly as written.
        /// </summary>
        public const string TEST01_NAV_MESH = "test01_NavMesh";
        public const string TEST_INTERN_NAV_MESH = "TestIntern_NavMesh";
        public const string TEST_LEVEL_B_NAV_MESH = "TestLevel_B_NavMesh";
        public const string TEST_LEVEL_M_NAV_MESH = "TestLevel_M_NavMesh";
        public const string TEST_LEVEL_NAV_MESH = "TestLevel_NavMesh";
        public const string TEST_STADIUM_NAV_MESH = "TestStadium_NavMesh";
        public const string TEST_TRAIN_NAV_MESH = "TestTrain_NavMesh";
        /// <summary>
        /// The name copies the spelling of the value as it stands. Renaming an identifier here
        /// breaks every caller at compile time, while changing only the value compiles silently and
        /// changes what those callers pass on, so the two edits carry different risks.
        /// </summary>
        public const string TUTOURIAL_NEW_STUFF_NAV_MESH = "TutourialNewStuff_NavMesh";
        /// <summary>
        /// The World_2 and World_3 entries follow the same text ordering, so 10 to 19 come before
        /// 1, then 20 upward, then the single-digit levels. Because names are built this way, the
        /// world and level numbers in each name match those in its value.
        /// </summary>
        public const string WORLD_2_LEVEL_10_NAV_MESH = "World_2_Level_10_NavMesh";
        public const string WORLD_2_LEVEL_11_NAV_MESH = "World_2_Level_11_NavMesh";
        public const string WORLD_2_LEVEL_12_NAV_MESH = "World_2_Level_12_NavMesh";
        public const string WORLD_2_LEVEL_13_NAV_MESH = "World_2_Level_13_NavMesh";
        public const string WORLD_2_LEVEL_14_NAV_MESH = "World_2_Level_14_NavMesh";
        public const string WORLD_2_LEVEL_15_NAV_MESH = "World_2_Level_15_NavMesh";
        public const string WORLD_2_LEVEL_16_NAV_MESH = "World_2_Level_16_NavMesh";
        public const string WORLD_2_LEVEL_17_NAV_MESH = "World_2_Level_17_NavMesh";
        public const string WORLD_2_LEVEL_18_NAV_MESH = "World_2_Level_18_NavMesh";
        public const string WORLD_2_LEVEL_19_NAV_MESH = "World_2_Level_19_NavMesh";
        public const string WORLD_2_LEVEL_1_NAV_MESH = "World_2_Level_1_NavMesh";
        public const string WORLD_2_LEVEL_20_NAV_MESH = "World_2_Level_20_NavMesh";
        public const string WORLD_2_LEVEL_21_NAV_MESH = "World_2_Level_21_NavMesh";
        public const string WORLD_2_LEVEL_22_NAV_MESH = "World_2_Level_22_NavMesh";
        public const string WORLD_2_LEVEL_23_NAV_MESH = "World_2_Level_23_NavMesh";
        public const string WORLD_2_LEVEL_24_NAV_MESH = "World_2_Level_24_NavMesh";
        public const string WORLD_2_LEVEL_3_NAV_MESH = "World_2_Level_3_NavMesh";
        public const string WORLD_2_LEVEL_4_NAV_MESH = "World_2_Level_4_NavMesh";
        public const string WORLD_2_LEVEL_5_NAV_MESH = "World_2_Level_5_NavMesh";
        public const string WORLD_2_LEVEL_6_NAV_MESH = "World_2_Level_6_NavMesh";
        public const string WORLD_2_LEVEL_7_NAV_MESH = "World_2_Level_7_NavMesh";
        public const string WORLD_2_LEVEL_8_NAV_MESH = "World_2_Level_8_NavMesh";
        public const string WORLD_2_LEVEL_9_NAV_MESH = "World_2_Level_9_NavMesh";
        /// <summary>
        /// Here too the order is textual, so in this world Level_2 follows Level_23 and precedes
        /// Level_3.
        /// </summary>
        public const string WORLD_3_LEVEL_10_NAV_MESH = "World_3_Level_10_NavMesh";
        public const string WORLD_3_LEVEL_11_NAV_MESH = "World_3_Level_11_NavMesh";
        public const string WORLD_3_LEVEL_12_NAV_MESH = "World_3_Level_12_NavMesh";
        public const string WORLD_3_LEVEL_13_NAV_MESH = "World_3_Level_13_NavMesh";
        public const string WORLD_3_LEVEL_14_NAV_MESH = "World_3_Level_14_NavMesh";
        public const string WORLD_3_LEVEL_15_NAV_MESH = "World_3_Level_15_NavMesh";
        public const string WORLD_3_LEVEL_16_NAV_MESH = "World_3_Level_16_NavMesh";
        public const string WORLD_3_LEVEL_17_NAV_MESH = "World_3_Level_17_NavMesh";
        public const string WORLD_3_LEVEL_18_NAV_MESH = "World_3_Level_18_NavMesh";
        public const string WORLD_3_LEVEL_19_NAV_MESH = "World_3_Level_19_NavMesh";
        public const string WORLD_3_LEVEL_1_NAV_MESH = "World_3_Level_1_NavMesh";
        public const string WORLD_3_LEVEL_20_NAV_MESH = "World_3_Level_20_NavMesh";
        public const string WORLD_3_LEVEL_21_NAV_MESH = "World_3_Level_21_NavMesh";
        public const string WORLD_3_LEVEL_22_NAV_MESH = "World_3_Level_22_NavMesh";
        public const string WORLD_3_LEVEL_23_NAV_MESH = "World_3_Level_23_NavMesh";
        public const string WORLD_3_LEVEL_2_NAV_MESH = "World_3_Level_2_NavMesh";
        public const string WORLD_3_LEVEL_3_NAV_MESH = "World_3_Level_3_NavMesh";
        public const string WORLD_3_LEVEL_4_NAV_MESH = "World_3_Level_4_NavMesh";
        public const string WORLD_3_LEVEL_5_NAV_MESH = "World_3_Level_5_NavMesh";
        public const string WORLD_3_LEVEL_6_NAV_MESH = "World_3_Level_6_NavMesh";
        public const string WORLD_3_LEVEL_7_NAV_MESH = "World_3_Level_7_NavMesh";
        public const string WORLD_3_LEVEL_8_NAV_MESH = "World_3_Level_8_NavMesh";
        public const string WORLD_3_LEVEL_9_NAV_MESH = "World_3_Level_9_NavMesh";

        #endregion

        #region STRIP_PRESERVED_OBJECTS

        /// <summary>
        /// The folder StripPreservedObjects matches the region name, but the constant is named only
        /// from the final segment, Halo, so the folder is visible only in the text. A caller that
        /// needs the folder and the file separately must split the string at the slash itself.
        /// </summary>
        public const string HALO = "StripPreservedObjects/Halo";

        #endregion

        /// <summary>
        /// This entry sits between regions. Like the navigation-mesh names, it is a bare name with
        /// no folder segment.
        /// </summary>
        public const string LOCALIZATION_DATA = "LocalizationData";

        #region ACHIEVEMENT
        /// <summary>
        /// Each achievement entry lives two folders deep. The name keeps only the file part,
        /// Achievement_CollectCurrency_Easy, broken at case changes and underscores into
        /// ACHIEVEMENT_COLLECT_CURRENCY_EASY. The Easy, Normal and Hard variants are separate
        /// constants, so code that picks one by difficulty has to map each level to its own
        /// constant.
        /// </summary>
        public const string ACHIEVEMENT_COLLECT_CURRENCY_EASY = "Achievement/AchievementObjects/Achievement_CollectCurrency_Easy";
        public const string ACHIEVEMENT_COLLECT_CURRENCY_HARD = "Achievement/AchievementObjects/Achievement_CollectCurrency_Hard";
        public const string ACHIEVEMENT_COLLECT_CURRENCY_NORMAL = "Achievement/AchievementObjects/Achievement_CollectCurrency_Normal";
        public const string ACHIEVEMENT_COLLECT_STARS_EASY = "Achievement/AchievementObjects/Achievement_CollectStars_Easy";
        public const string ACHIEVEMENT_COLLECT_STARS_HARD = "Achievement/AchievementObjects/Achievement_CollectStars_Hard";
        public const string ACHIEVEMENT_COLLECT_STARS_NORMAL = "Achievement/AchievementObjects/Achievement_CollectStars_Normal";
        public const string ACHIEVEMENT_COMPLETE_LEVELS_EASY = "Achievement/AchievementObjects/Achievement_CompleteLevels_Easy";
        public const string ACHIEVEMENT_COMPLETE_LEVELS_HARD = "Achievement/AchievementObjects/Achievement_CompleteLevels_Hard";
        public const string ACHIEVEMENT_COMPLETE_LEVELS_NORMAL = "Achievement/AchievementObjects/Achievement_CompleteLevels_Normal";
        /// <summary>
        /// The value uses the singular CompleteLevel_First, beside the plural CompleteLevels_
        /// entries above. The names carry the same difference (COMPLETE_LEVEL_FIRST versus
        /// COMPLETE_LEVELS_EASY), so text built by joining parts would have to reproduce it
        /// exactly.
        /// </summary>
        public const string ACHIEVEMENT_COMPLETE_LEVEL_FIRST = "Achievement/AchievementObjects/Achievement_CompleteLevel_First";
        public const string ACHIEVEMENT_DESTROY_ENEMY_EASY = "Achievement/AchievementObjects/Achievement_DestroyEnemy_Easy";
        public const string ACHIEVEMENT_DESTROY_ENEMY_HARD = "Achievement/AchievementObjects/Achievement_DestroyEnemy_Hard";
        public const string ACHIEVEMENT_DESTROY_ENEMY_NORMAL = "Achievement/AchievementObjects/Achievement_DestroyEnemy_Normal";
        /// <summary>
        /// Only some Master suffixes, such as IRIS and YoyoShield, also appear among the gadget
        /// icon names further down. Others, such as AeroBoots and PawSprint, do not, so the two
        /// lists cannot be paired by name alone.
        /// </summary>
        public const string ACHIEVEMENT_MASTER_AERO_BOOTS = "Achievement/AchievementObjects/Achievement_MasterAeroBoots";
        public const string ACHIEVEMENT_MASTER_ARMOR_CHARGE = "Achievement/AchievementObjects/Achievement_MasterArmorCharge";
        public const string ACHIEVEMENT_MASTER_BAKAR_PUNCH = "Achievement/AchievementObjects/Achievement_MasterBakarPunch";
        public const string ACHIEVEMENT_MASTER_CAMOFUR = "Achievement/AchievementObjects/Achievement_MasterCamofur";
        public const string ACHIEVEMENT_MASTER_IRIS = "Achievement/AchievementObjects/Achievement_MasterIRIS";
        public const string ACHIEVEMENT_MASTER_PAW_SPRINT = "Achievement/AchievementObjects/Achievement_MasterPawSprint";
        public const string ACHIEVEMENT_MASTER_PAW_STRIKE = "Achievement/AchievementObjects/Achievement_MasterPawStrike";
        public const string ACHIEVEMENT_MASTER_PLASMA_SHIELD = "Achievement/AchievementObjects/Achievement_MasterPlasmaShield";
        public const string ACHIEVEMENT_MASTER_YOYO_BLAST = "Achievement/AchievementObjects/Achievement_MasterYoyoBlast";
        public const string ACHIEVEMENT_MASTER_YOYO_BOUNCE = "Achievement/AchievementObjects/Achievement_MasterYoyoBounce";
        public const string ACHIEVEMENT_MASTER_YOYO_SHIELD = "Achievement/AchievementObjects/Achievement_MasterYoyoShield";
        public const string ACHIEVEMENT_PLAYER_REVIVAL_FIRST = "Achievement/AchievementObjects/Achievement_PlayerRevival_First";
        public const string ACHIEVEMENT_UPGRADES_COMPLETED_ALI = "Achievement/AchievementObjects/Achievement_UpgradesCompleted_Ali";
        public const string ACHIEVEMENT_UPGRADES_COMPLETED_BAKAR = "Achievement/AchievementObjects/Achievement_UpgradesCompleted_Bakar";
        public const string ACHIEVEMENT_UPGRADES_COMPLETED_COMOT = "Achievement/AchievementObjects/Achievement_UpgradesCompleted_Comot";
        public const string ACHIEVEMENT_UPGRADE_FIRST = "Achievement/AchievementObjects/Achievement_Upgrade_First";
        /// <summary>
        /// Unlike the entries above it, this value points into Achievement/Data rather than
        /// Achievement/AchievementObjects. Only the path, not the name, shows that difference.
        /// </summary>
        public const string ACHIEVEMENT_DATA_LIST = "Achievement/Data/AchievementDataList";
        #endregion

        #region ARENA
        /// <summary>
        /// Arena data sits under Arena/Data, and per-level data one folder deeper under
        /// Arena/Data/LevelData. Images sit under Arena/Images, in separate Arena,
        /// CharacterSelection and Players folders.
        /// </summary>
        public const string ARENA_INFO_LIST = "Arena/Data/ArenaInfoList";
        public const string ARENA_LEVEL_DATA_HEX_ZONE = "Arena/Data/LevelData/ArenaLevelData_HexZone";
        public const string ARENA_LEVEL_DATA_TEST = "Arena/Data/LevelData/ArenaLevelData_Test";
        public const string ARENA_PREVIEW_HEX_ZONE = "Arena/Images/Arena/ArenaPreview_HexZone";
        /// <summary>
        /// Each playable character has several separate image constants spread over the class:
        /// CHARACTER_SELECTION_ and PORTRAIT_ here, ICON_ under Players, and bare names such as ALI
        /// under Dialog/Icons. They hold different paths and are not interchangeable.
        /// </summary>
        public const string CHARACTER_SELECTION_ALI = "Arena/Images/CharacterSelection/CharacterSelection_Ali";
        public const string CHARACTER_SELECTION_ALICIA = "Arena/Images/CharacterSelection/CharacterSelection_Alicia";
        public const string CHARACTER_SELECTION_BAKAR = "Arena/Images/CharacterSelection/CharacterSelection_Bakar";
        public const string CHARACTER_SELECTION_RIZWAN = "Arena/Images/CharacterSelection/CharacterSelection_Rizwan";
        public const string PORTRAIT_ALI = "Arena/Images/Players/Portrait_Ali";
        public const string PORTRAIT_ALICIA = "Arena/Images/Players/Portrait_Alicia";
        public const string PORTRAIT_BAKAR = "Arena/Images/Players/Portrait_Bakar";
        public const string PORTRAIT_RIZWAN = "Arena/Images/Players/Portrait_Rizwan";
        #endregion

        #region AUDIO
        /// <summary>
        /// Music paths live under Audio/Musics and, from ACTIVATE_1 on, sound paths live under
        /// Audio/Sounds. The name gives no hint of which folder a value belongs to.
        /// </summary>
        public const string EJEN_ALI_SOUNDTRACK_ACTION_DANGER = "Audio/Musics/EjenAli-Soundtrack-ActionDanger";
        public const string EJEN_ALI_SOUNDTRACK_GENERIC_THEME = "Audio/Musics/EjenAli-Soundtrack-GenericTheme";
        public const string EJEN_ALI_SOUNDTRACK_LEVEL_COMPLETE = "Audio/Musics/EjenAli-Soundtrack-LevelComplete";
        public const string EJEN_ALI_SOUNDTRACK_LEVEL_FAIL = "Audio/Musics/EjenAli-Soundtrack-LevelFail";
        public const string EJEN_ALI_SOUNDTRACK_MENU = "Audio/Musics/EjenAli-Soundtrack-Menu";
        public const string EJEN_ALI_SOUNDTRACK_STORE = "Audio/Musics/EjenAli-Soundtrack-Store";
        public const string EJEN_ALI_SOUNDTRACK_SUSPENSE_SPY = "Audio/Musics/EjenAli-Soundtrack-SuspenseSpy";
        /// <summary>
        /// A capital that follows a digit does not start a new word, so Type1Music gives
        /// TYPE1MUSIC. An underscore in the value, as in RIZWAN_MUSIC_TYPE1 below, does give a
        /// break.
        /// </summary>
        public const string MISI_INFERNO_TYPE1MUSIC = "Audio/Musics/MisiInferno-Type1Music";
        public const string MISI_INFERNO_TYPE2MUSIC = "Audio/Musics/MisiInferno-Type2Music";
        public const string RIZWAN_MUSIC_TYPE1 = "Audio/Musics/Rizwan_Music_Type1";
        public const string RIZWAN_MUSIC_TYPE1_ACTION_DANGER = "Audio/Musics/Rizwan_Music_Type1_ActionDanger";
        public const string RIZWAN_MUSIC_TYPE2 = "Audio/Musics/Rizwan_Music_Type2";
        public const string RIZWAN_MUSIC_TYPE3 = "Audio/Musics/Rizwan_Music_Type3";
        public const string RIZWAN_MUSIC_TYPE4 = "Audio/Musics/Rizwan_Music_Type4";
        /// <summary>
        /// A hyphen becomes an underscore, so Activate-1 is ACTIVATE_1, while Alert1, with no
        /// separator, stays ALERT1. The names therefore show exactly where the value has a
        /// separator before a digit.
        /// </summary>
        public const string ACTIVATE_1 = "Audio/Sounds/Activate-1";
        public const string ALERT1 = "Audio/Sounds/Alert1";
        /// <summary>
        /// Sound file names mix lower and upper case (ali-hookshot-hooked beside Ali_Dash1). The
        /// name is always upper case, so only the value tells which case the file part uses.
        /// </summary>
        public const string ALI_HOOKSHOT_HOOKED = "Audio/Sounds/ali-hookshot-hooked";
        public const string ALI_HOOKSHOT_SHOOT = "Audio/Sounds/ali-hookshot-shoot";
        public const string ALICIA_INJURED1 = "Audio/Sounds/Alicia-injured1";
        public const string ALICIA_INJURED2 = "Audio/Sounds/Alicia-injured2";
        public const string ALICIA_INJURED3 = "Audio/Sounds/Alicia-injured3";
        public const string ALICIA_INJURED4 = "Audio/Sounds/Alicia-injured4";
        public const string ALICIA_ITUJER = "Audio/Sounds/Alicia-itujer";
        public const string ALICIA_KACANGJER = "Audio/Sounds/Alicia-kacangjer";
        /// <summary>
        /// The value holds a space before the digit (charge 1), and the name turns it into an
        /// underscore, as it does for hyphens. ALICIA_SLINGSHOT_CHARGE_1 alone therefore cannot
        /// tell whether the file part has a space, a hyphen or an underscore there.
        /// </summary>
        public const string ALICIA_SLINGSHOT_CHARGE_1 = "Audio/Sounds/alicia-slingshot-charge 1";
        public const string ALICIA_SLINGSHOT_CHARGE_2 = "Audio/Sounds/alicia-slingshot-charge 2";
        public const string ALICIA_SLINGSHOT_ELECTRIC_SHOT = "Audio/Sounds/alicia-slingshot-ElectricShot";
        public const string ALICIA_SLINGSHOT_EXPLOSION_SHOT = "Audio/Sounds/alicia-slingshot-ExplosionShot";
        /// <summary>
        /// This entry and the next differ only by a trailing space and 2 in the value, and their
        /// names differ by the _2 suffix. The suffixed one is listed first, but order carries no
        /// meaning here.
        /// </summary>
        public const string ALICIA_SLINGSHOT_NORMAL_SHOT_2 = "Audio/Sounds/alicia-slingshot-NormalShot 2";
        public const string ALICIA_SLINGSHOT_NORMAL_SHOT = "Audio/Sounds/alicia-slingshot-NormalShot";
        public const string ALICIA_SLINGSHOT_PULL = "Audio/Sounds/alicia-slingshot-pull";
        public const string ALICIA_SLINGSHOT_SHOOT = "Audio/Sounds/alicia-slingshot-shoot";
        public const string ALICIA_YES = "Audio/Sounds/Alicia-yes";
        /// <summary>
        /// Numbered variants such as ALI_DASH1 to ALI_DASH4 are separate constants, not an indexed
        /// collection. Code that wants the nth variant must list the constants itself, because
        /// nothing in this class maps a number to a name.
        /// </summary>
        public const string ALI_DASH1 = "Audio/Sounds/Ali_Dash1";
        public const string ALI_DASH2 = "Audio/Sounds/Ali_Dash2";
        public const string ALI_DASH3 = "Audio/Sounds/Ali_Dash3";
        public const string ALI_DASH4 = "Audio/Sounds/Ali_Dash4";
        public const string ALI_SHIELD = "Audio/Sounds/Ali_Shield";
        /// <summary>
        /// Two spellings map to the same name shape: Ali_Shield_Loop gives ALI_SHIELD_LOOP and
        /// Bakar_ShieldLoop gives BAKAR_SHIELD_LOOP, because an underscore and a case change both
        /// become one underscore. The names therefore hide whether the file part uses Shield_Loop
        /// or ShieldLoop.
        /// </summary>
        public const string ALI_SHIELD_LOOP = "Audio/Sounds/Ali_Shield_Loop";
        public const string ALI_YOYO_ATK = "Audio/Sounds/Ali_YoyoAtk";
        public const string ALI_YOYO_ATK_ACTIVATE = "Audio/Sounds/Ali_YoyoAtkActivate";
        /// <summary>
        /// The _A and _B suffixes name distinct files beside the plain ALI_YOYO_ATK, each its own
        /// constant with its own text.
        /// </summary>
        public const string ALI_YOYO_ATK_A = "Audio/Sounds/Ali_YoyoAtk_A";
        public const string ALI_YOYO_ATK_B = "Audio/Sounds/Ali_YoyoAtk_B";
        public const string ALI_YOYO_BOUNCE = "Audio/Sounds/Ali_YoyoBounce";
        public const string ALI_YOYO_BOUNCE_ACTIVATE = "Audio/Sounds/Ali_YoyoBounceActivate";
        public const string ALI_YOYO_BOUNCE_A = "Audio/Sounds/Ali_YoyoBounce_A";
        public const string BAKAR_DASH1 = "Audio/Sounds/Bakar_Dash1";
        public const string BAKAR_DASH2 = "Audio/Sounds/Bakar_Dash2";
        public const string BAKAR_DASH3 = "Audio/Sounds/Bakar_Dash3";
        public const string BAKAR_SHIELD_LOOP = "Audio/Sounds/Bakar_ShieldLoop";
        /// <summary>
        /// The _A suffix names a file separate from BAKAR_SHIELD_LOOP. Both values must be kept if
        /// both sounds are wanted.
        /// </summary>
        public const string BAKAR_SHIELD_LOOP_A = "Audio/Sounds/Bakar_ShieldLoop_A";
        public const string BIG_EXPLOSION_1 = "Audio/Sounds/BigExplosion_1";
        public const string BLAST_1 = "Audio/Sounds/Blast_1";
        public const string BOOSTER = "Audio/Sounds/Booster";
        public const string COLLECT_CREDIT_1 = "Audio/Sounds/CollectCredit_1";
        public const string COLLECT_CREDIT_2 = "Audio/Sounds/CollectCredit_2";
        public const string COLLECT_CREDIT_3 = "Audio/Sounds/CollectCredit_3";
        /// <summary>
        /// A space separates two words inside the file part, Comot CamofActivate, and the name
        /// shows it as an underscore. The case change inside CamofActivate gives the second break.
        /// </summary>
        public const string COMOT_CAMOF_ACTIVATE = "Audio/Sounds/Comot CamofActivate";
        public const string COMOT_LANDMINE_ACTIVATE = "Audio/Sounds/Comot-landmine-activate";
        public const string COMOT_LANDMINE_COUNTDOWN = "Audio/Sounds/Comot-landmine-countdown";
        public const string COMOT_LANDMINE_PLACE = "Audio/Sounds/Comot-landmine-place";
        public const string DOOR_OPEN1 = "Audio/Sounds/DoorOpen1";
        public const string ELECTRIC_LOOP_1 = "Audio/Sounds/ElectricLoop-1";
        public const string ENEMY_BIPEDAL_BOT_ACTIVATE = "Audio/Sounds/enemy-bipedalBotActivate";
        /// <summary>
        /// The -loop variant is listed before its plain sibling ENEMY_BIPEDAL_BOT_GATTLING_GUN.
        /// Both are independent values, and neither is derived from the other.
        /// </summary>
        public const string ENEMY_BIPEDAL_BOT_GATTLING_GUN_LOOP = "Audio/Sounds/enemy-bipedalBotGattlingGun-loop";
        public const string ENEMY_BIPEDAL_BOT_GATTLING_GUN = "Audio/Sounds/enemy-bipedalBotGattlingGun";
        public const string ENEMY_BIPEDAL_BOT_LASER_LOOP = "Audio/Sounds/enemy-bipedalBotLaser-loop";
        public const string ENEMY_FIREBALL = "Audio/Sounds/enemy-fireball";
        public const string ENEMY_FLAMETHROWER_LOOP = "Audio/Sounds/enemy-flamethrower-loop";
        public const string ENEMY_HOMINGMISSILE = "Audio/Sounds/enemy-homingmissile";
        public const string ENEMY_MAGNETIC_WAVE_LOOP = "Audio/Sounds/enemy-magneticWave-loop";
        public const string ENEMY_WHEELER_LOOP = "Audio/Sounds/enemy-wheeler-loop";
        /// <summary>
        /// ENEMY_BLASTER_WEAPON_1 to ENEMY_BLASTER_WEAPON_8 are eight separate constants. Their
        /// values keep an underscore before the digit, which is why the names carry _1 to _8.
        /// </summary>
        public const string ENEMY_BLASTER_WEAPON_1 = "Audio/Sounds/Enemy_Blaster_Weapon_1";
        public const string ENEMY_BLASTER_WEAPON_2 = "Audio/Sounds/Enemy_Blaster_Weapon_2";
        public const string ENEMY_BLASTER_WEAPON_3 = "Audio/Sounds/Enemy_Blaster_Weapon_3";
        public const string ENEMY_BLASTER_WEAPON_4 = "Audio/Sounds/Enemy_Blaster_Weapon_4";
        public const string ENEMY_BLASTER_WEAPON_5 = "Audio/Sounds/Enemy_Blaster_Weapon_5";
        public const string ENEMY_BLASTER_WEAPON_6 = "Audio/Sounds/Enemy_Blaster_Weapon_6";
        public const string ENEMY_BLASTER_WEAPON_7 = "Audio/Sounds/Enemy_Blaster_Weapon_7";
        public const string ENEMY_BLASTER_WEAPON_8 = "Audio/Sounds/Enemy_Blaster_Weapon_8";
        public const string ENEMY_SPINNER = "Audio/Sounds/Enemy_Spinner";
        public const string ENERGY_ELEVATOR_LOOP = "Audio/Sounds/EnergyElevatorLoop";
        public const string ENV_CONVEYORBELT_LOOP = "Audio/Sounds/env-conveyorbelt-loop";
        public const string ENV_CRATE_EXPLODE = "Audio/Sounds/env-crate-explode";
        public const string ENV_FAN_LOOP = "Audio/Sounds/env-fan-loop";
        public const string ENV_LIFT_ACTIVATE = "Audio/Sounds/env-liftActivate";
        public const string ENV_STEAMBLOW = "Audio/Sounds/env-steamblow";
        public const string EXPLOSION1 = "Audio/Sounds/Explosion1";
        public const string EXPLOSION2 = "Audio/Sounds/Explosion2";
        public const string HIT1 = "Audio/Sounds/Hit1";
        public const string HIT2 = "Audio/Sounds/Hit2";
        public const string HIT_SPARK1 = "Audio/Sounds/HitSpark1";
        public const string HURT1 = "Audio/Sounds/Hurt1";
        public const string LASER_CHARGE_1 = "Audio/Sounds/LaserCharge_1";
        /// <summary>
        /// LEVEL_UP, LEVEL_UP2 and LEVEL_UP3 differ only by a trailing digit with no separator, and
        /// the first has no number at all. Code choosing among them by number would have to treat
        /// the unnumbered one apart.
        /// </summary>
        public const string LEVEL_UP = "Audio/Sounds/LevelUp";
        public const string LEVEL_UP2 = "Audio/Sounds/LevelUp2";
        public const string LEVEL_UP3 = "Audio/Sounds/LevelUp3";
        /// <summary>
        /// The lift sounds come in start, loop and end parts, and LOW_LIFT_ entries mirror LIFT_
        /// ones. Each part is its own value, and nothing here ties a start to its loop or end.
        /// </summary>
        public const string LIFT_END = "Audio/Sounds/LiftEnd";
        public const string LIFT_LOOP = "Audio/Sounds/LiftLoop";
        public const string LIFT_START = "Audio/Sounds/LiftStart";
        public const string LOW_LIFT_END = "Audio/Sounds/LowLiftEnd";
        public const string LOW_LIFT_LOOP = "Audio/Sounds/LowLiftLoop";
        public const string LOW_LIFT_START = "Audio/Sounds/LowLiftStart";
        public const string MAP_OBSTACLE_BLUE_LASER_LOOP = "Audio/Sounds/MapObstacleBlueLaserLoop";
        public const string MAP_OBSTACLE_ELECTRIC_FLOOR_LOOP = "Audio/Sounds/MapObstacleElectricFloorLoop";
        public const string MAP_OBSTACLE_FAST_TRAP_DOOR = "Audio/Sounds/MapObstacleFastTrapDoor";
        public const string MAP_OBSTACLE_OTHER_ELECTRIC_LOOP = "Audio/Sounds/MapObstacleOtherElectricLoop";
        public const string MAP_OBSTACLE_RED_ELECTRIC_LOOP = "Audio/Sounds/MapObstacleRedElectricLoop";
        /// <summary>
        /// Menu_Button Click1 contains both an underscore and a space. Both become underscores,
        /// giving MENU_BUTTON_CLICK1, so the name does not reveal which separator sits where.
        /// </summary>
        public const string MENU_BUTTON_CLICK1 = "Audio/Sounds/Menu_Button Click1";
        public const string MENU_BUTTON_CLICK2 = "Audio/Sounds/Menu_Button Click2";
        public const string MENU_BUTTON_CLICK3 = "Audio/Sounds/Menu_Button Click3";
        public const string MENU_BUTTON_CLICK4 = "Audio/Sounds/Menu_Button Click4";
        public const string MENU_BUTTON_CLICK5 = "Audio/Sounds/Menu_Button Click5";
        public const string MENU_CLOSE = "Audio/Sounds/Menu_Close";
        public const string MENU_OPEN = "Audio/Sounds/Menu_Open";
        public const string MENU_UPGRADE_SOUND_EFFECT_1 = "Audio/Sounds/Menu_Upgrade_Sound_Effect_1";
        public const string MENU_UPGRADE_SOUND_EFFECT_2 = "Audio/Sounds/Menu_Upgrade_Sound_Effect_2";
        public const string MENU_UPGRADE_SOUND_EFFECT_3 = "Audio/Sounds/Menu_Upgrade_Sound_Effect_3";
        public const string MENU_UPGRADE_SOUND_EFFECT_4 = "Audio/Sounds/Menu_Upgrade_Sound_Effect_4";
        public const string MENU_UPGRADE_SOUND_EFFECT_5 = "Audio/Sounds/Menu_Upgrade_Sound_Effect_5";
        public const string MOVING_PLATFORM_LOOP = "Audio/Sounds/MovingPlatformLoop";
        public const string NORMAL_EXPLOSION = "Audio/Sounds/normal-explosion";
        public const string NORMAL_EXPLOSION2 = "Audio/Sounds/normal-explosion2";
        public const string PC_ACTIVATE = "Audio/Sounds/PC_Activate";
        public const string PLASMA_BLADE_SLASH1 = "Audio/Sounds/PlasmaBladeSlash1";
        /// <summary>
        /// Power up 1 has spaces on both sides of up. The name POWER_UP_1 puts an underscore for
        /// each, and the lower-case up is upper-cased like every other letter.
        /// </summary>
        public const string POWER_UP_1 = "Audio/Sounds/Power up 1";
        public const string POWER_CHARGE1 = "Audio/Sounds/PowerCharge1";
        public const string PUSH_BOX_LOOP = "Audio/Sounds/PushBoxLoop";
        public const string ROBOT_FOOTSTEP1 = "Audio/Sounds/Robot_Footstep1";
        public const string ROBOT_FOOTSTEP2 = "Audio/Sounds/Robot_Footstep2";
        public const string ROBOT_MOVE_LOOP = "Audio/Sounds/Robot_Move_loop";
        public const string SCORE_COUNT = "Audio/Sounds/ScoreCount";
        public const string SCRATCH1 = "Audio/Sounds/Scratch1";
        public const string SHUTDOWN_1 = "Audio/Sounds/Shutdown_1";
        public const string SLAM_1 = "Audio/Sounds/Slam_1";
        public const string SPARKLE1 = "Audio/Sounds/Sparkle1";
        public const string SPARKLE2 = "Audio/Sounds/Sparkle2";
        public const string SPARKLE3 = "Audio/Sounds/Sparkle3";
        public const string SPARKLE4 = "Audio/Sounds/Sparkle4";
        public const string SPARKLE5 = "Audio/Sounds/Sparkle5";
        public const string SWOOSH_1 = "Audio/Sounds/Swoosh_1";
        public const string TRAIN_ACTIVATION1 = "Audio/Sounds/TrainActivation1";
        public const string TRAIN_LOOP1 = "Audio/Sounds/TrainLoop1";
        /// <summary>
        /// The Trez_ sounds share one prefix in both value and name. TREZ_SLAM, TREZ_SLAM_FAST and
        /// TREZ_SLAM_NORMAL are three separate values, not one value with a speed option.
        /// </summary>
        public const string TREZ_CHARGE_FAST = "Audio/Sounds/Trez_ChargeFast";
        public const string TREZ_CHARGE_NORMAL = "Audio/Sounds/Trez_ChargeNormal";
        public const string TREZ_DASH = "Audio/Sounds/Trez_Dash";
        public const string TREZ_DEFEATED = "Audio/Sounds/Trez_Defeated";
        public const string TREZ_GRUNT = "Audio/Sounds/Trez_Grunt";
        public const string TREZ_INJURED = "Audio/Sounds/Trez_Injured";
        public const string TREZ_LAUGH = "Audio/Sounds/Trez_Laugh";
        public const string TREZ_ROAR = "Audio/Sounds/Trez_Roar";
        public const string TREZ_SLAM = "Audio/Sounds/Trez_Slam";
        public const string TREZ_SLAM_FAST = "Audio/Sounds/Trez_SlamFast";
        public const string TREZ_SLAM_NORMAL = "Audio/Sounds/Trez_SlamNormal";

        #region CHARACTER_VOICE
        /// <summary>
        /// Entries in this nested region sit one folder deeper, under Audio/Sounds/CharacterVoice,
        /// yet their names carry no trace of the extra folder. ALI_INJURED1 here and
        /// ALICIA_INJURED1 above point into different folders even though the names look alike.
        /// </summary>
        public const string ALI_FALL1 = "Audio/Sounds/CharacterVoice/Ali_Fall1";
        public const string ALI_FALL2 = "Audio/Sounds/CharacterVoice/Ali_Fall2";
        public const string ALI_FALL3 = "Audio/Sounds/CharacterVoice/Ali_Fall3";
        public const string ALI_INJURED1 = "Audio/Sounds/CharacterVoice/Ali_Injured1";
        public const string ALI_INJURED2 = "Audio/Sounds/CharacterVoice/Ali_Injured2";
        public const string ALI_INJURED3 = "Audio/Sounds/CharacterVoice/Ali_Injured3";
        /// <summary>
        /// This value is lower case and hyphenated (bakar-plasmadisc), among underscore-separated
        /// ones. With no case change inside plasmadisc, the name keeps it as one word.
        /// </summary>
        public const string BAKAR_PLASMADISC = "Audio/Sounds/CharacterVoice/bakar-plasmadisc";
        public const string BAKAR_ATTACK1 = "Audio/Sounds/CharacterVoice/Bakar_Attack1";
        public const string BAKAR_ATTACK2 = "Audio/Sounds/CharacterVoice/Bakar_Attack2";
        public const string BAKAR_ATTACK3 = "Audio/Sounds/CharacterVoice/Bakar_Attack3";
        public const string BAKAR_ATTACK4 = "Audio/Sounds/CharacterVoice/Bakar_Attack4";
        public const string BAKAR_ATTACK5 = "Audio/Sounds/CharacterVoice/Bakar_Attack5";
        public const string BAKAR_ATTACK6 = "Audio/Sounds/CharacterVoice/Bakar_Attack6";
        public const string BAKAR_ATTACK7 = "Audio/Sounds/CharacterVoice/Bakar_Attack7";
        public const string BAKAR_ATTACK8 = "Audio/Sounds/CharacterVoice/Bakar_Attack8";
        public const string BAKAR_ATTACK9 = "Audio/Sounds/CharacterVoice/Bakar_Attack9";
        /// <summary>
        /// AttackVo splits at the capital V, so the name ends ATTACK_VO.
        /// </summary>
        public const string BAKAR_ATTACK_VO = "Audio/Sounds/CharacterVoice/Bakar_AttackVo";
        public const string BAKAR_FALL1 = "Audio/Sounds/CharacterVoice/Bakar_Fall1";
        public const string BAKAR_FALL2 = "Audio/Sounds/CharacterVoice/Bakar_Fall2";
        public const string BAKAR_FALL3 = "Audio/Sounds/CharacterVoice/Bakar_Fall3";
        public const string BAKAR_INJURED1 = "Audio/Sounds/CharacterVoice/Bakar_Injured1";
        public const string BAKAR_INJURED2 = "Audio/Sounds/CharacterVoice/Bakar_Injured2";
        public const string BAKAR_INJURED3 = "Audio/Sounds/CharacterVoice/Bakar_Injured3";
        /// <summary>
        /// This value is in the CharacterVoice folder, while COMOT_LANDMINE_COUNTDOWN sits at the
        /// Audio/Sounds root. The _FAST ending of the name comes from the word fast after a space
        /// in the value, not from a folder.
        /// </summary>
        public const string COMOT_LANDMINE_COUNTDOWN_FAST = "Audio/Sounds/CharacterVoice/Comot-landmine-countdown fast";
        public const string COMOT_FALL1 = "Audio/Sounds/CharacterVoice/Comot_Fall1";
        public const string COMOT_FALL2 = "Audio/Sounds/CharacterVoice/Comot_Fall2";
        public const string COMOT_INJURED1 = "Audio/Sounds/CharacterVoice/Comot_Injured1";
        public const string COMOT_INJURED2 = "Audio/Sounds/CharacterVoice/Comot_Injured2";
        public const string COMOT_INJURED3 = "Audio/Sounds/CharacterVoice/Comot_Injured3";
        public const string COMOT_MEOW_CLIP1 = "Audio/Sounds/CharacterVoice/Comot_Meow_Clip1";
        public const string COMOT_MEOW_CLIP2 = "Audio/Sounds/CharacterVoice/Comot_Meow_Clip2";
        public const string COMOT_MEOW_CLIP3 = "Audio/Sounds/CharacterVoice/Comot_Meow_Clip3";
        /// <summary>
        /// The enemy-robodroid files also live under CharacterVoice. Placement in this region
        /// follows the folder in the value, not the kind of sound.
        /// </summary>
        public const string ENEMY_ROBODROID_FLYINGPUNCHBACK = "Audio/Sounds/CharacterVoice/enemy-robodroid-flyingpunchback";
        public const string ENEMY_ROBODROID_FLYINGPUNCHSHOOT = "Audio/Sounds/CharacterVoice/enemy-robodroid-flyingpunchshoot";

        #endregion
        #endregion

        #region DATA
        /// <summary>
        /// Game data lives directly under Data. DEBUG_GAME_DATA and DEFAULT_GAME_DATA are separate
        /// values, and which one a caller uses is decided outside this class.
        /// </summary>
        public const string DAILY_REWARD_SETS = "Data/DailyRewardSets";
        public const string DEBUG_GAME_DATA = "Data/DebugGameData";
        public const string DEFAULT_GAME_DATA = "Data/DefaultGameData";
        public const string DISGUISABLE_ENTITY_DATA_SET = "Data/DisguisableEntityDataSet";
        public const string ENEMY_DATA = "Data/EnemyData";
        public const string GADGET_DATA = "Data/GadgetData";
        public const string LEVEL_PASS_DATA = "Data/LevelPassData";
        public const string LEVEL_RESULT_BENCHMARK_LIST = "Data/LevelResultBenchmarkList";
        public const string PLAYER_DATA = "Data/PlayerData";
        public const string WORLD_LEVEL_DATA = "Data/WorldLevelData";
        #endregion

        #region DIALOG
        #region DATA
        #region ENGLISH
        /// <summary>
        /// Dialog data is split by language folder, Dialog/Data/English here and Dialog/Data/Malay
        /// below, but the names omit the language. Two files for one scene in two languages could
        /// not both take the same name.
        /// </summary>
        public const string DIALOG_BAKAR_RESCUED = "Dialog/Data/English/Dialog_BakarRescued";
        public const string DIALOG_CHEATING_DETECTED = "Dialog/Data/English/Dialog_CheatingDetected";
        public const string DIALOG_COMOT_RESCUED = "Dialog/Data/English/Dialog_ComotRescued";
        public const string DIALOG_ENDING_DIALOGUE = "Dialog/Data/English/Dialog_EndingDialogue";
        public const string DIALOG_FINAL_ESCAPE_BAKAR_CATCH_UP = "Dialog/Data/English/Dialog_FinalEscape_BakarCatchUp";
        public const string DIALOG_FINAL_ESCAPE_BAKAR_HACKING = "Dialog/Data/English/Dialog_FinalEscape_BakarHacking";
        public const string DIALOG_FINAL_ESCAPE_ESCAPE_WITH_COMOT = "Dialog/Data/English/Dialog_FinalEscape_EscapeWithComot";
        public const string DIALOG_TEST = "Dialog/Data/English/Dialog_Test";
        public const string DIALOG_TUTORIAL_TRAP_DOOR = "Dialog/Data/English/Dialog_Tutorial-TrapDoor";
        public const string DIALOG_WORLD_1_LEVEL_ = "Dialog/Data/English/Dialog_World_1_Level_";
        public const string DIALOG_WORLD_1_LEVEL_1 = "Dialog/Data/English/Dialog_World_1_Level_1";
        public const string DIALOG_WORLD_1_LEVEL_13 = "Dialog/Data/English/Dialog_World_1_Level_13";
        public const string DIALOG_WORLD_1_LEVEL_14 = "Dialog/Data/English/Dialog_World_1_Level_14";
        public const string DIALOG_WORLD_1_LEVEL_15 = "Dialog/Data/English/Dialog_World_1_Level_15";
        public const string DIALOG_WORLD_1_LEVEL_16 = "Dialog/Data/English/Dialog_World_1_Level_16";
        public const string DIALOG_WORLD_1_LEVEL_17 = "Dialog/Data/English/Dialog_World_1_Level_17";
        /// <summary>
        /// A hyphen suffix (-dialog1, -after) marks extra dialog files for a level. The hyphen
        /// becomes an underscore, so Level_18-dialog1 gives DIALOG_WORLD_1_LEVEL_18_DIALOG1. The
        /// suffixed entry is listed before the plain Level_18 one.
        /// </summary>
        public const string DIALOG_WORLD_1_LEVEL_18_DIALOG1 = "Dialog/Data/English/Dialog_World_1_Level_18-dialog1";
        public const string DIALOG_WORLD_1_LEVEL_18 = "Dialog/Data/English/Dialog_World_1_Level_18";
        public const string DIALOG_WORLD_1_LEVEL_19 = "Dialog/Data/English/Dialog_World_1_Level_19";
        public const string DIALOG_WORLD_1_LEVEL_2 = "Dialog/Data/English/Dialog_World_1_Level_2";
        public const string DIALOG_WORLD_1_LEVEL_20 = "Dialog/Data/English/Dialog_World_1_Level_20";
        public const string DIALOG_WORLD_1_LEVEL_22 = "Dialog/Data/English/Dialog_World_1_Level_22";
        public const string DIALOG_WORLD_1_LEVEL_25 = "Dialog/Data/English/Dialog_World_1_Level_25";
        public const string DIALOG_WORLD_1_LEVEL_26_AFTER = "Dialog/Data/English/Dialog_World_1_Level_26-after";
        public const string DIALOG_WORLD_1_LEVEL_26_DIALOG1 = "Dialog/Data/English/Dialog_World_1_Level_26-dialog1";
        public const string DIALOG_WORLD_1_LEVEL_26 = "Dialog/Data/English/Dialog_World_1_Level_26";
        public const string DIALOG_WORLD_1_LEVEL_3_DIALOG1 = "Dialog/Data/English/Dialog_World_1_Level_3-dialog1";
        public const string DIALOG_WORLD_1_LEVEL_3 = "Dialog/Data/English/Dialog_World_1_Level_3";
        public const string DIALOG_WORLD_1_LEVEL_30 = "Dialog/Data/English/Dialog_World_1_Level_30";
        public const string DIALOG_WORLD_1_LEVEL_31_AFTER = "Dialog/Data/English/Dialog_World_1_Level_31-after";
        public const string DIALOG_WORLD_1_LEVEL_31_DIALOG1 = "Dialog/Data/English/Dialog_World_1_Level_31-dialog1";
        public const string DIALOG_WORLD_1_LEVEL_31_DIALOG2 = "Dialog/Data/English/Dialog_World_1_Level_31-dialog2";
        public const string DIALOG_WORLD_1_LEVEL_31 = "Dialog/Data/English/Dialog_World_1_Level_31";
        public const string DIALOG_WORLD_1_LEVEL_32 = "Dialog/Data/English/Dialog_World_1_Level_32";
        public const string DIALOG_WORLD_1_LEVEL_36 = "Dialog/Data/English/Dialog_World_1_Level_36";
        public const string DIALOG_WORLD_1_LEVEL_37 = "Dialog/Data/English/Dialog_World_1_Level_37";
        public const string DIALOG_WORLD_1_LEVEL_39 = "Dialog/Data/English/Dialog_World_1_Level_39";
        public const string DIALOG_WORLD_1_LEVEL_4_AFTER = "Dialog/Data/English/Dialog_World_1_Level_4-after";
        public const string DIALOG_WORLD_1_LEVEL_4 = "Dialog/Data/English/Dialog_World_1_Level_4";
        public const string DIALOG_WORLD_1_LEVEL_40 = "Dialog/Data/English/Dialog_World_1_Level_40";
        public const string DIALOG_WORLD_1_LEVEL_41 = "Dialog/Data/English/Dialog_World_1_Level_41";
        public const string DIALOG_WORLD_1_LEVEL_42 = "Dialog/Data/English/Dialog_World_1_Level_42";
        public const string DIALOG_WORLD_1_LEVEL_43 = "Dialog/Data/English/Dialog_World_1_Level_43";
        public const string DIALOG_WORLD_1_LEVEL_44_AFTER = "Dialog/Data/English/Dialog_World_1_Level_44-after";
        public const string DIALOG_WORLD_1_LEVEL_44_DIALOG1 = "Dialog/Data/English/Dialog_World_1_Level_44-dialog1";
        public const string DIALOG_WORLD_1_LEVEL_44_DIALOG2 = "Dialog/Data/English/Dialog_World_1_Level_44-dialog2";
        public const string DIALOG_WORLD_1_LEVEL_44_DIALOG3 = "Dialog/Data/English/Dialog_World_1_Level_44-dialog3";
        public const string DIALOG_WORLD_1_LEVEL_45 = "Dialog/Data/English/Dialog_World_1_Level_45";
        public const string DIALOG_WORLD_1_LEVEL_46 = "Dialog/Data/English/Dialog_World_1_Level_46";
        public const string DIALOG_WORLD_1_LEVEL_47 = "Dialog/Data/English/Dialog_World_1_Level_47";
        public const string DIALOG_WORLD_1_LEVEL_48 = "Dialog/Data/English/Dialog_World_1_Level_48";
        public const string DIALOG_WORLD_1_LEVEL_49 = "Dialog/Data/English/Dialog_World_1_Level_49";
        public const string DIALOG_WORLD_1_LEVEL_5 = "Dialog/Data/English/Dialog_World_1_Level_5";
        public const string DIALOG_WORLD_1_LEVEL_50 = "Dialog/Data/English/Dialog_World_1_Level_50";
        public const string DIALOG_WORLD_1_LEVEL_6 = "Dialog/Data/English/Dialog_World_1_Level_6";
        public const string DIALOG_WORLD_1_LEVEL_7 = "Dialog/Data/English/Dialog_World_1_Level_7";
        public const string DIALOG_WORLD_1_LEVEL_8 = "Dialog/Data/English/Dialog_World_1_Level_8";
        #endregion

        #region MALAY
        /// <summary>
        /// This value is in the Malay folder. Because names drop the folder, this name says nothing
        /// about language, and since names must be unique, an English file with the same final
        /// segment would need a different identifier.
        /// </summary>
        public const string DIALOG_WORLD_1_LEVEL_44 = "Dialog/Data/Malay/Dialog_World_1_Level_44";
        #endregion
        #endregion
        #region ICONS
        /// <summary>
        /// These icon names are the bare final segment. ALI here (Dialog/Icons/Ali) is easy to
        /// confuse with ICON_ALI (Players/Icons/IconAli) and PLAYER_ALI
        /// (Players/Prefabs/PlayerAli), and all three hold different text.
        /// </summary>
        public const string ALI = "Dialog/Icons/Ali";
        public const string ALICIA = "Dialog/Icons/Alicia";
        public const string BAKAR = "Dialog/Icons/Bakar";
        public const string COMOT = "Dialog/Icons/Comot";
        public const string DOS = "Dialog/Icons/Dos";
        public const string JENNY = "Dialog/Icons/Jenny";
        public const string NEONIMUS = "Dialog/Icons/Neonimus";
        public const string RAMA = "Dialog/Icons/Rama";
        public const string RIZWAN = "Dialog/Icons/Rizwan";
        public const string SEMUA = "Dialog/Icons/Semua";
        public const string TREZ = "Dialog/Icons/Trez";
        #endregion
        #region IMAGES
        #region ENDING
        /// <summary>
        /// The ending images have single-character or digit-and-letter file parts. A leading k
        /// makes each one a legal identifier.
        /// </summary>
        public const string k1 = "Dialog/Images/Ending/1";
        /// <summary>
        /// The letter is upper-cased in the name, so the file part 2a becomes k2A while the value
        /// keeps the lower-case a.
        /// </summary>
        public const string k2A = "Dialog/Images/Ending/2a";
        public const string k2B = "Dialog/Images/Ending/2b";
        public const string k3 = "Dialog/Images/Ending/3";
        public const string k4 = "Dialog/Images/Ending/4";
        public const string k5 = "Dialog/Images/Ending/5";
        public const string k6 = "Dialog/Images/Ending/6";
        public const string k7 = "Dialog/Images/Ending/7";
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// These two entries under Effects sit outside any region. They are ordinary members like
        /// the rest.
        /// </summary>
        public const string EXCLAMATION_BLUE = "Effects/Exclamation_Blue";
        public const string EXCLAMATION_RED = "Effects/Exclamation_Red";

        #region ENEMY
        #region ICON
        /// <summary>
        /// Enemy icons use a _Lv2 suffix for second variants. The MISSION_DESTROY_ entries further
        /// down repeat many of these words (CODE_BOT and MISSION_DESTROY_CODE_BOT), but their paths
        /// differ in folder and file prefix, and no code here derives one from the other.
        /// </summary>
        public const string CODE_BOT = "Enemy/Icons/CodeBot";
        public const string CODE_BOT_LV2 = "Enemy/Icons/CodeBot_Lv2";
        public const string CODE_DROID = "Enemy/Icons/CodeDroid";
        public const string CODE_DROID_LV2 = "Enemy/Icons/CodeDroid_Lv2";
        public const string CODE_DRONE = "Enemy/Icons/CodeDrone";
        public const string CODE_DRONE_AIR = "Enemy/Icons/CodeDroneAir";
        public const string CODE_DRONE_AIR_LV2 = "Enemy/Icons/CodeDroneAir_Lv2";
        public const string CODE_DRONE_KILLER = "Enemy/Icons/CodeDroneKiller";
        public const string CODE_DRONE_KILLER_LV2 = "Enemy/Icons/CodeDroneKiller_Lv2";
        public const string CODE_DRONE_LV2 = "Enemy/Icons/CodeDrone_Lv2";
        public const string CODE_POD = "Enemy/Icons/CodePod";
        public const string CODE_POD_LV2 = "Enemy/Icons/CodePod_Lv2";
        public const string CODE_SPINNER = "Enemy/Icons/CodeSpinner";
        public const string CODE_SPINNER_GUN = "Enemy/Icons/CodeSpinnerGun";
        public const string CODE_SPINNER_GUN_LV2 = "Enemy/Icons/CodeSpinnerGun_Lv2";
        public const string CODE_SPINNER_LASER = "Enemy/Icons/CodeSpinnerLaser";
        public const string CODE_TRI_LASER_TURRET = "Enemy/Icons/CodeTriLaserTurret";
        public const string CODE_TURRET_AIR = "Enemy/Icons/CodeTurretAir";
        public const string CODE_TURRET_AIR_LV2 = "Enemy/Icons/CodeTurretAir_Lv2";
        public const string CODE_TWIN_LASER_TURRET = "Enemy/Icons/CodeTwinLaserTurret";
        #endregion
        #region MODELS
        /// <summary>
        /// The blank lines between these model entries have no effect. Each is a plain member
        /// pointing into Enemy/Models.
        /// </summary>
        public const string CODE_SOLDIER_BATON = "Enemy/Models/CodeSoldier_Baton";

        public const string CODE_SOLDIER_BLASTER = "Enemy/Models/CodeSoldier_Blaster";

        public const string CODE_SOLDIER_MACHINE_GUN = "Enemy/Models/CodeSoldier_MachineGun";

        public const string CODE_SOLDIER_SHIELD = "Enemy/Models/CodeSoldier_Shield";

        /// <summary>
        /// CTECH_MECH here (Enemy/Models/CTechMech) and ICON_CTECH_MECH under Players/Icons are
        /// separate paths. CTechMech splits only where lower case meets upper, so CT stays together
        /// and the name is CTECH_MECH.
        /// </summary>
        public const string CTECH_MECH = "Enemy/Models/CTechMech";
        #endregion
        #endregion

        #region GADGETS
        #region ICONS
        public const string BOUNCE_BALL = "Gadgets/Icons/BounceBall";
        public const string CAMOUFLAGE_SUIT = "Gadgets/Icons/CamouflageSuit";
        public const string DASH_BOOTS = "Gadgets/Icons/DashBoots";
        /// <summary>
        /// TypeII ends in a run of capitals, which stays one word, so DashBootsTypeII gives
        /// DASH_BOOTS_TYPE_II. The matching upgrade-item and info entries further down follow the
        /// same shape.
        /// </summary>
        public const string DASH_BOOTS_TYPE_II = "Gadgets/Icons/DashBootsTypeII";
        public const string DASH_GEAR = "Gadgets/Icons/DashGear";
        public const string DASH_PAWS = "Gadgets/Icons/DashPaws";
        public const string DASH_SUIT = "Gadgets/Icons/DashSuit";
        public const string FIRE_BOMB = "Gadgets/Icons/FireBomb";
        public const string FLYING_SHIELD = "Gadgets/Icons/FlyingShield";
        public const string FORCE_BARRIER = "Gadgets/Icons/ForceBarrier";
        public const string HOLO_LANDMINE = "Gadgets/Icons/HoloLandmine";
        public const string INVISIBLE_FUR = "Gadgets/Icons/InvisibleFur";
        /// <summary>
        /// An all-capital file part stays one word, so IRIS gives IRIS. The same word recurs in the
        /// achievement, tutorial and upgrade entries with different folders.
        /// </summary>
        public const string IRIS = "Gadgets/Icons/IRIS";
        public const string LIGHTNING_BALL = "Gadgets/Icons/LightningBall";
        public const string LOLLIPOP = "Gadgets/Icons/Lollipop";
        public const string YOYO_HOOK = "Gadgets/Icons/YoyoHook";
        public const string YOYO_SHIELD = "Gadgets/Icons/YoyoShield";
        #endregion
        #region PREFABS
        /// <summary>
        /// This entry points into Gadgets/Prefabs, a folder separate from the gadget icons above.
        /// </summary>
        public const string HOVER_SUIT = "Gadgets/Prefabs/HoverSuit";
        #endregion
        #endregion

        #region GAME_EVENTS

        /// <summary>
        /// Each game-event entry in this region points directly into GameEvents. Further LevelIntro
        /// entries for worlds 2 and 3 appear in the unregioned block near the end, under the same
        /// folder.
        /// </summary>
        public const string CHEATING_DETECTED_EVENT = "GameEvents/CheatingDetectedEvent";
        public const string DAILY_REWARD_EVENT = "GameEvents/DailyRewardEvent";
        public const string DIALOG_EVENT = "GameEvents/DialogEvent";
        public const string GADGET_DASH_PAWS_TRIAL_STARTED_EVENT = "GameEvents/GadgetDashPawsTrialStartedEvent";
        public const string GADGET_UNLOCKED_DEMO = "GameEvents/GadgetUnlocked_Demo";
        public const string GADGET_UNLOCK_EVENT = "GameEvents/GadgetUnlockEvent";
        public const string GAME_OVER_EVENT = "GameEvents/GameOverEvent";
        public const string GAME_WIN_EVENT = "GameEvents/GameWinEvent";
        public const string GENERIC_DOOR_OPEN_EVENT = "GameEvents/GenericDoorOpenEvent";
        public const string GENERIC_LEVEL_INTRO_EVENT = "GameEvents/GenericLevelIntroEvent";
        public const string GENERIC_SWITCH_TOGGLE_EVENT = "GameEvents/GenericSwitchToggleEvent";
        /// <summary>
        /// LevelIntro entries exist only for some levels and follow text order, so Level_40,
        /// Level_48 and Level_50 come between Level_4 and Level_6.
        /// </summary>
        public const string LEVEL_INTRO_WORLD_1_LEVEL_1 = "GameEvents/LevelIntro_World_1_Level_1";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_2 = "GameEvents/LevelIntro_World_1_Level_2";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_3 = "GameEvents/LevelIntro_World_1_Level_3";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_4 = "GameEvents/LevelIntro_World_1_Level_4";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_40 = "GameEvents/LevelIntro_World_1_Level_40";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_48 = "GameEvents/LevelIntro_World_1_Level_48";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_50 = "GameEvents/LevelIntro_World_1_Level_50";
        public const string LEVEL_INTRO_WORLD_1_LEVEL_6 = "GameEvents/LevelIntro_World_1_Level_6";
        public const string POP_UP_MESSAGE_EVENT = "GameEvents/PopUpMessageEvent";
        public const string PROCEED_GAME_UPDATE_EVENT = "GameEvents/ProceedGameUpdateEvent";
        public const string PROCEED_STORE_EVENT = "GameEvents/ProceedStoreEvent";
        public const string TIMER_COUNT_DOWN = "GameEvents/TimerCountDown";
        public const string TUTORIAL_EVENT = "GameEvents/TutorialEvent";
        public const string TUTORIAL_DASH_BOOTS = "GameEvents/Tutorial_DashBoots";
        public const string TUTORIAL_GADGET_MENU = "GameEvents/Tutorial_GadgetMenu";
        #endregion

        #region ITEMS
        /// <summary>
        /// This value is one folder shallower than the item definitions below: Items/Data rather
        /// than Items/Data/ItemDefinitions.
        /// </summary>
        public const string DEFAULT_INVENTORY_INFO = "Items/Data/DefaultInventoryInfo";

        #region DATA                
        #region ITEM_DEFINITION
        #region CONSUMABLE
        /// <summary>
        /// Item definitions are split into Consumable, Costume and Weapon folders. Each definition
        /// has a matching entry under ItemDescriptions/English, whose name differs only by the
        /// DESCRIPTION_ prefix taken from the file part.
        /// </summary>
        public const string ATTACK_BOOST = "Items/Data/ItemDefinitions/Consumable/AttackBoost";
        public const string DEFENSE_BOOST = "Items/Data/ItemDefinitions/Consumable/DefenseBoost";
        public const string FULL_RECOVERY = "Items/Data/ItemDefinitions/Consumable/FullRecovery";
        public const string LARGE_RECOVERY = "Items/Data/ItemDefinitions/Consumable/LargeRecovery";
        public const string SMALL_RECOVERY = "Items/Data/ItemDefinitions/Consumable/SmallRecovery";
        public const string SPEED_BOOST = "Items/Data/ItemDefinitions/Consumable/SpeedBoost";
        #endregion

        #region COSTUME
        /// <summary>
        /// Costume names join the character and the costume with an underscore. That underscore and
        /// each case change both become underscores in the name, so Ali_MalayanTiger gives
        /// ALI_MALAYAN_TIGER.
        /// </summary>
        public const string ALICIA_CERULEAN = "Items/Data/ItemDefinitions/Costume/Alicia_Cerulean";
        public const string ALICIA_DEFAULT = "Items/Data/ItemDefinitions/Costume/Alicia_Default";
        public const string ALICIA_KNIGHT = "Items/Data/ItemDefinitions/Costume/Alicia_Knight";
        public const string ALICIA_MASKED_MEDDLER = "Items/Data/ItemDefinitions/Costume/Alicia_MaskedMeddler";
        public const string ALI_AGENT_PATRIOT = "Items/Data/ItemDefinitions/Costume/Ali_AgentPatriot";
        public const string ALI_AZURE_ARMOR = "Items/Data/ItemDefinitions/Costume/Ali_AzureArmor";
        public const string ALI_BLACK_PANTHERA = "Items/Data/ItemDefinitions/Costume/Ali_BlackPanthera";
        public const string ALI_DEFAULT = "Items/Data/ItemDefinitions/Costume/Ali_Default";
        /// <summary>
        /// The lettered variants A to D are separate definitions. The letter follows an underscore
        /// in the value, so it stays a separate word at the end of the name.
        /// </summary>
        public const string ALI_HARI_RAYA_A = "Items/Data/ItemDefinitions/Costume/Ali_HariRaya_A";
        public const string ALI_HARI_RAYA_B = "Items/Data/ItemDefinitions/Costume/Ali_HariRaya_B";
        public const string ALI_HARI_RAYA_C = "Items/Data/ItemDefinitions/Costume/Ali_HariRaya_C";
        public const string ALI_HARI_RAYA_D = "Items/Data/ItemDefinitions/Costume/Ali_HariRaya_D";
        public const string ALI_HYPERION = "Items/Data/ItemDefinitions/Costume/Ali_Hyperion";
        public const string ALI_MALAYAN_TIGER = "Items/Data/ItemDefinitions/Costume/Ali_MalayanTiger";
        public const string BAKAR_DEFAULT = "Items/Data/ItemDefinitions/Costume/Bakar_Default";
        public const string BAKAR_HARI_RAYA_A = "Items/Data/ItemDefinitions/Costume/Bakar_HariRaya_A";
        public const string BAKAR_HARI_RAYA_B = "Items/Data/ItemDefinitions/Costume/Bakar_HariRaya_B";
        public const string BAKAR_HARI_RAYA_C = "Items/Data/ItemDefinitions/Costume/Bakar_HariRaya_C";
        public const string BAKAR_HARI_RAYA_D = "Items/Data/ItemDefinitions/Costume/Bakar_HariRaya_D";
        public const string COMOT_DEFAULT = "Items/Data/ItemDefinitions/Costume/Comot_Default";
        public const string RIZWAN_DEFAULT = "Items/Data/ItemDefinitions/Costume/Rizwan_Default";
        #endregion

        #region WEAPON
        /// <summary>
        /// Weapon definitions share the _Default suffix. The same words recur in the UPGRADE_ITEM_
        /// and UPGRADE_ITEM_INFO_ entries under UpgradeItems, which point to different files.
        /// </summary>
        public const string CAT_WEAPON_DEFAULT = "Items/Data/ItemDefinitions/Weapon/CatWeapon_Default";
        public const string COMBAT_GLOVE_DEFAULT = "Items/Data/ItemDefinitions/Weapon/CombatGlove_Default";
        public const string COMBAT_SUIT_DEFAULT = "Items/Data/ItemDefinitions/Weapon/CombatSuit_Default";
        public const string SLINGSHOT_DEFAULT = "Items/Data/ItemDefinitions/Weapon/Slingshot_Default";
        public const string YOYO_DEFAULT = "Items/Data/ItemDefinitions/Weapon/Yoyo_Default";
        #endregion
        #endregion

        #region ITEM_DESCRIPTION
        #region ENGLISH
        /// <summary>
        /// Descriptions are kept in a per-language folder. Only English ones appear here, and their
        /// names say nothing of the language, as with the dialog entries.
        /// </summary>
        public const string DESCRIPTION_ALICIA_CERULEAN = "Items/Data/ItemDescriptions/English/Description_Alicia_Cerulean";
        public const string DESCRIPTION_ALICIA_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Alicia_Default";
        public const string DESCRIPTION_ALICIA_KNIGHT = "Items/Data/ItemDescriptions/English/Description_Alicia_Knight";
        public const string DESCRIPTION_ALICIA_MASKED_MEDDLER = "Items/Data/ItemDescriptions/English/Description_Alicia_MaskedMeddler";
        public const string DESCRIPTION_ALI_AGENT_PATRIOT = "Items/Data/ItemDescriptions/English/Description_Ali_AgentPatriot";
        public const string DESCRIPTION_ALI_AZURE_ARMOR = "Items/Data/ItemDescriptions/English/Description_Ali_AzureArmor";
        public const string DESCRIPTION_ALI_BLACK_PANTHERA = "Items/Data/ItemDescriptions/English/Description_Ali_BlackPanthera";
        public const string DESCRIPTION_ALI_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Ali_Default";
        public const string DESCRIPTION_ALI_HARI_RAYA_A = "Items/Data/ItemDescriptions/English/Description_Ali_HariRaya_A";
        public const string DESCRIPTION_ALI_HARI_RAYA_B = "Items/Data/ItemDescriptions/English/Description_Ali_HariRaya_B";
        public const string DESCRIPTION_ALI_HARI_RAYA_C = "Items/Data/ItemDescriptions/English/Description_Ali_HariRaya_C";
        public const string DESCRIPTION_ALI_HARI_RAYA_D = "Items/Data/ItemDescriptions/English/Description_Ali_HariRaya_D";
        public const string DESCRIPTION_ALI_HYPERION = "Items/Data/ItemDescriptions/English/Description_Ali_Hyperion";
        public const string DESCRIPTION_ALI_MALAYAN_TIGER = "Items/Data/ItemDescriptions/English/Description_Ali_MalayanTiger";
        public const string DESCRIPTION_ATTACK_BOOST = "Items/Data/ItemDescriptions/English/Description_AttackBoost";
        public const string DESCRIPTION_BAKAR_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Bakar_Default";
        public const string DESCRIPTION_BAKAR_HARI_RAYA_A = "Items/Data/ItemDescriptions/English/Description_Bakar_HariRaya_A";
        public const string DESCRIPTION_BAKAR_HARI_RAYA_B = "Items/Data/ItemDescriptions/English/Description_Bakar_HariRaya_B";
        public const string DESCRIPTION_BAKAR_HARI_RAYA_C = "Items/Data/ItemDescriptions/English/Description_Bakar_HariRaya_C";
        public const string DESCRIPTION_BAKAR_HARI_RAYA_D = "Items/Data/ItemDescriptions/English/Description_Bakar_HariRaya_D";
        public const string DESCRIPTION_CAT_WEAPON_DEFAULT = "Items/Data/ItemDescriptions/English/Description_CatWeapon_Default";
        public const string DESCRIPTION_COMBAT_GLOVE_DEFAULT = "Items/Data/ItemDescriptions/English/Description_CombatGlove_Default";
        public const string DESCRIPTION_COMBAT_SUIT_DEFAULT = "Items/Data/ItemDescriptions/English/Description_CombatSuit_Default";
        public const string DESCRIPTION_COMOT_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Comot_Default";
        public const string DESCRIPTION_DEFENSE_BOOST = "Items/Data/ItemDescriptions/English/Description_DefenseBoost";
        public const string DESCRIPTION_FULL_RECOVERY = "Items/Data/ItemDescriptions/English/Description_FullRecovery";
        public const string DESCRIPTION_LARGE_RECOVERY = "Items/Data/ItemDescriptions/English/Description_LargeRecovery";
        public const string DESCRIPTION_RIZWAN_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Rizwan_Default";
        public const string DESCRIPTION_SLINGSHOT_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Slingshot_Default";
        public const string DESCRIPTION_SMALL_RECOVERY = "Items/Data/ItemDescriptions/English/Description_SmallRecovery";
        public const string DESCRIPTION_SPEED_BOOST = "Items/Data/ItemDescriptions/English/Description_SpeedBoost";
        public const string DESCRIPTION_YOYO_DEFAULT = "Items/Data/ItemDescriptions/English/Description_Yoyo_Default";
        #endregion
        #endregion
        #endregion
        #endregion

        #region LEVEL_INFO

        #region ENGLISH
        /// <summary>
        /// Level info files are keyed by a single number rather than by world and level. Only these
        /// three numbers have entries in this class.
        /// </summary>
        public const string LEVEL_INFO_1 = "LevelInfo/English/LevelInfo_1";
        public const string LEVEL_INFO_51 = "LevelInfo/English/LevelInfo_51";
        public const string LEVEL_INFO_76 = "LevelInfo/English/LevelInfo_76";
        #endregion
        #endregion

        #region LEVEL_PASS_PRODUCT_BANNERS
        /// <summary>
        /// Banner names keep the whole file part after LevelPassProductBanners/, so MissionAzurium
        /// becomes MISSION_AZURIUM at the end of a long name.
        /// </summary>
        public const string LEVEL_PASS_PRODUCT_BANNER_MISSION_AZURIUM = "LevelPassProductBanners/LevelPassProductBanner_MissionAzurium";
        public const string LEVEL_PASS_PRODUCT_BANNER_MISSION_INFERNO = "LevelPassProductBanners/LevelPassProductBanner_MissionInferno";
        public const string LEVEL_PASS_PRODUCT_BANNER_MISSION_RAYA2017 = "LevelPassProductBanners/LevelPassProductBanner_MissionRaya2017";
        #endregion

        #region MISSION
        #region DATA

        #region COMPLETE_LEVEL_IN_TIME
        /// <summary>
        /// Text order again: 39, 4, 41, and then 6, 7 and 8 after 49. The trailing number is part
        /// of the file text, so a caller that needs the entry for a given number has to pick the
        /// matching constant, because nothing here looks one up.
        /// </summary>
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_12 = "Mission/Data/Mission_CompleteLevelInTime_12";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_13 = "Mission/Data/Mission_CompleteLevelInTime_13";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_14 = "Mission/Data/Mission_CompleteLevelInTime_14";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_15 = "Mission/Data/Mission_CompleteLevelInTime_15";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_16 = "Mission/Data/Mission_CompleteLevelInTime_16";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_18 = "Mission/Data/Mission_CompleteLevelInTime_18";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_21 = "Mission/Data/Mission_CompleteLevelInTime_21";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_26 = "Mission/Data/Mission_CompleteLevelInTime_26";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_28 = "Mission/Data/Mission_CompleteLevelInTime_28";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_29 = "Mission/Data/Mission_CompleteLevelInTime_29";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_30 = "Mission/Data/Mission_CompleteLevelInTime_30";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_31 = "Mission/Data/Mission_CompleteLevelInTime_31";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_35 = "Mission/Data/Mission_CompleteLevelInTime_35";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_39 = "Mission/Data/Mission_CompleteLevelInTime_39";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_4 = "Mission/Data/Mission_CompleteLevelInTime_4";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_41 = "Mission/Data/Mission_CompleteLevelInTime_41";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_42 = "Mission/Data/Mission_CompleteLevelInTime_42";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_44 = "Mission/Data/Mission_CompleteLevelInTime_44";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_48 = "Mission/Data/Mission_CompleteLevelInTime_48";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_49 = "Mission/Data/Mission_CompleteLevelInTime_49";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_6 = "Mission/Data/Mission_CompleteLevelInTime_6";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_7 = "Mission/Data/Mission_CompleteLevelInTime_7";
        public const string MISSION_COMPLETE_LEVEL_IN_TIME_8 = "Mission/Data/Mission_CompleteLevelInTime_8";
        #endregion

        #region DESTROY_ENEMY
        /// <summary>
        /// Destroy-enemy mission data files reuse the enemy words seen under Enemy/Icons, with a
        /// Mission_Destroy prefix in the value and MISSION_DESTROY_ in the name.
        /// </summary>
        public const string MISSION_DESTROY_CODE_BOT = "Mission/Data/Mission_DestroyCodeBot";
        public const string MISSION_DESTROY_CODE_DROID = "Mission/Data/Mission_DestroyCodeDroid";
        public const string MISSION_DESTROY_CODE_DROID_LV2 = "Mission/Data/Mission_DestroyCodeDroid_Lv2";
        public const string MISSION_DESTROY_CODE_DRONE = "Mission/Data/Mission_DestroyCodeDrone";
        public const string MISSION_DESTROY_CODE_DRONE_AIR = "Mission/Data/Mission_DestroyCodeDroneAir";
        public const string MISSION_DESTROY_CODE_DRONE_AIR_LV2 = "Mission/Data/Mission_DestroyCodeDroneAir_Lv2";
        public const string MISSION_DESTROY_CODE_DRONE_KILLER = "Mission/Data/Mission_DestroyCodeDroneKiller";
        public const string MISSION_DESTROY_CODE_DRONE_KILLER_LV2 = "Mission/Data/Mission_DestroyCodeDroneKiller_Lv2";
        public const string MISSION_DESTROY_CODE_DRONE_LV2 = "Mission/Data/Mission_DestroyCodeDrone_Lv2";
        public const string MISSION_DESTROY_CODE_POD = "Mission/Data/Mission_DestroyCodePod";
        public const string MISSION_DESTROY_CODE_POD_LV2 = "Mission/Data/Mission_DestroyCodePod_Lv2";
        public const string MISSION_DESTROY_CODE_SPINNER = "Mission/Data/Mission_DestroyCodeSpinner";
        public const string MISSION_DESTROY_CODE_SPINNER_GUN = "Mission/Data/Mission_DestroyCodeSpinnerGun";
        public const string MISSION_DESTROY_CODE_SPINNER_GUN_LV2 = "Mission/Data/Mission_DestroyCodeSpinnerGun_Lv2";
        public const string MISSION_DESTROY_CODE_TRI_LASER_TURRET = "Mission/Data/Mission_DestroyCodeTriLaserTurret";
        public const string MISSION_DESTROY_CODE_TURRET_AIR = "Mission/Data/Mission_DestroyCodeTurretAir";
        public const string MISSION_DESTROY_CODE_TURRET_AIR_LV2 = "Mission/Data/Mission_DestroyCodeTurretAir_Lv2";
        public const string MISSION_DESTROY_CODE_TWIN_LASER_TURRET = "Mission/Data/Mission_DestroyCodeTwinLaserTurret";
        #endregion
        #endregion

        #region ICONS
        /// <summary>
        /// Mission icons live in their own Mission/Icons folder, separate from the icon folders of
        /// the other regions.
        /// </summary>
        public const string ICON_COMPLETE_LEVEL_IN_TIME = "Mission/Icons/Icon_CompleteLevelInTime";
        #endregion

        #region MISSION_OBJECTS
        /// <summary>
        /// These two entries sit under Mission/MissionObjects, while the numbered and per-enemy
        /// entries above sit under Mission/Data. MISSION_COMPLETE_LEVEL_IN_TIME and
        /// MISSION_COMPLETE_LEVEL_IN_TIME_12 point to different folders despite the shared stem.
        /// </summary>
        public const string MISSION_COMPLETE_LEVEL_IN_TIME = "Mission/MissionObjects/Mission_CompleteLevelInTime";
        public const string MISSION_DESTROY_ENEMY = "Mission/MissionObjects/Mission_DestroyEnemy";
        #endregion
        #endregion

        #region NOTIFICATION
        public const string NOTIFICATION_INFO_LIST = "Notification/NotificationInfoList";
        #endregion

        #region PLAYERS
        #region ICON
        /// <summary>
        /// Player icon file parts begin with Icon, which the name keeps as the ICON_ prefix.
        /// ICON_CTECH_MECH sits here, while CTECH_MECH above is a model path under Enemy/Models.
        /// </summary>
        public const string ICON_ALI = "Players/Icons/IconAli";
        public const string ICON_ALICIA = "Players/Icons/IconAlicia";
        public const string ICON_BAKAR = "Players/Icons/IconBakar";
        public const string ICON_COMOT = "Players/Icons/IconComot";
        public const string ICON_CTECH_MECH = "Players/Icons/IconCTechMech";
        public const string ICON_RIZWAN = "Players/Icons/IconRizwan";
        #endregion

        #region PREFABS
        /// <summary>
        /// Player prefab file parts begin with Player, which gives the PLAYER_ names. These are the
        /// prefab paths, distinct from the icon, portrait and dialog-icon paths for the same
        /// characters.
        /// </summary>
        public const string PLAYER_ALI = "Players/Prefabs/PlayerAli";
        public const string PLAYER_ALICIA = "Players/Prefabs/PlayerAlicia";
        public const string PLAYER_BAKAR = "Players/Prefabs/PlayerBakar";
        public const string PLAYER_COMOT = "Players/Prefabs/PlayerComot";
        public const string PLAYER_RIZWAN = "Players/Prefabs/PlayerRizwan";
        #endregion
        #endregion

        #region STATUS_EFFECTS
        /// <summary>
        /// Status effects sit directly under StatusEffects. In Paralyze_XLarge the capital run XL
        /// is not split, so the name ends PARALYZE_XLARGE.
        /// </summary>
        public const string STATUS_EFFECT_ATTACK_BOOST = "StatusEffects/StatusEffect_AttackBoost";
        public const string STATUS_EFFECT_DEFENSE_BOOST = "StatusEffects/StatusEffect_DefenseBoost";
        public const string STATUS_EFFECT_PARALYZE = "StatusEffects/StatusEffect_Paralyze";
        public const string STATUS_EFFECT_PARALYZE_LARGE = "StatusEffects/StatusEffect_Paralyze_Large";
        public const string STATUS_EFFECT_PARALYZE_XLARGE = "StatusEffects/StatusEffect_Paralyze_XLarge";
        public const string STATUS_EFFECT_SPEED_BOOST = "StatusEffects/StatusEffect_SpeedBoost";
        public const string STATUS_EFFECT_STUN = "StatusEffects/StatusEffect_Stun";
        #endregion

        #region STORE
        #region ICONS
        /// <summary>
        /// IconCR and IconNoAds split at their case changes into ICON_CR and ICON_NO_ADS, with the
        /// capital run CR kept as one word.
        /// </summary>
        public const string ICON_CR = "Store/Icons/IconCR";
        public const string ICON_NO_ADS = "Store/Icons/IconNoAds";
        #endregion
        #endregion

        #region TUTORIAL
        #region ENGLISH
        /// <summary>
        /// This file part has a space after Tutorial instead of an underscore: Tutorial
        /// MissionMOEObjective. The capital run MOEO stays together, so the name ends MOEOBJECTIVE,
        /// not MOE_OBJECTIVE.
        /// </summary>
        public const string TUTORIAL_MISSION_MOEOBJECTIVE = "Tutorials/English/Tutorial MissionMOEObjective";
        public const string TUTORIAL_BAKAR_ATTACK = "Tutorials/English/Tutorial_BakarAttack";
        public const string TUTORIAL_BOUNCE_BALL = "Tutorials/English/Tutorial_BounceBall";
        public const string TUTORIAL_CARRY_COMOT = "Tutorials/English/Tutorial_CarryComot";
        public const string TUTORIAL_CATAPULT_COMOT = "Tutorials/English/Tutorial_CatapultComot";
        public const string TUTORIAL_COMOT_SCRATCH = "Tutorials/English/Tutorial_ComotScratch";
        public const string TUTORIAL_CONTROL = "Tutorials/English/Tutorial_Control";
        public const string TUTORIAL_CRON = "Tutorials/English/Tutorial_Cron";
        public const string TUTORIAL_DASH_GEAR = "Tutorials/English/Tutorial_DashGear";
        public const string TUTORIAL_DASH_PAWS = "Tutorials/English/Tutorial_DashPaws";
        public const string TUTORIAL_FORCE_BARRIER = "Tutorials/English/Tutorial_ForceBarrier";
        public const string TUTORIAL_GADGET_ENERGY = "Tutorials/English/Tutorial_GadgetEnergy";
        public const string TUTORIAL_INVISIBLE_FUR = "Tutorials/English/Tutorial_InvisibleFur";
        public const string TUTORIAL_IRIS = "Tutorials/English/Tutorial_IRIS";
        public const string TUTORIAL_JUMP = "Tutorials/English/Tutorial_Jump";
        public const string TUTORIAL_MECH_CONTROL = "Tutorials/English/Tutorial_MechControl";
        public const string TUTORIAL_MOVEMENT = "Tutorials/English/Tutorial_Movement";
        public const string TUTORIAL_PUSH_BOX = "Tutorials/English/Tutorial_PushBox";
        public const string TUTORIAL_SWITCH_CHARACTER = "Tutorials/English/Tutorial_SwitchCharacter";
        public const string TUTORIAL_YOYO_ATTACK = "Tutorials/English/Tutorial_YoyoAttack";
        public const string TUTORIAL_YOYO_SHIELD = "Tutorials/English/Tutorial_YoyoShield";
        #endregion
        #endregion

        #region UI
        /// <summary>
        /// UI panel paths sit directly under UI. Each name is the file part split at case changes.
        /// </summary>
        public const string LEVEL_PASS_PURCHASE_PANEL = "UI/LevelPassPurchasePanel";
        public const string MESSAGE_BOX = "UI/MessageBox";
        public const string RATE_APP_PANEL = "UI/RateAppPanel";
        public const string REWARDED_AD_PANEL = "UI/RewardedAdPanel";
        public const string REWARD_PANEL = "UI/RewardPanel";
        #endregion

        #region UPGRADE_ITEMS
        #region DATA
        /// <summary>
        /// Each upgrade-item data entry here has an UPGRADE_ITEM_INFO_ counterpart under
        /// UpgradeItems/Info/English with the same trailing words. A new upgrade item therefore
        /// usually needs entries in both lists.
        /// </summary>
        public const string UPGRADE_ITEM_BOUNCE_BALL = "UpgradeItems/Data/UpgradeItem_BounceBall";
        public const string UPGRADE_ITEM_CAMOUFLAGE_SUIT = "UpgradeItems/Data/UpgradeItem_CamouflageSuit";
        public const string UPGRADE_ITEM_CAT_WEAPON_DEFAULT = "UpgradeItems/Data/UpgradeItem_CatWeapon_Default";
        public const string UPGRADE_ITEM_COMBAT_GLOVE_DEFAULT = "UpgradeItems/Data/UpgradeItem_CombatGlove_Default";
        public const string UPGRADE_ITEM_COMBAT_SUIT_DEFAULT = "UpgradeItems/Data/UpgradeItem_CombatSuit_Default";
        public const string UPGRADE_ITEM_DASH_BOOTS = "UpgradeItems/Data/UpgradeItem_DashBoots";
        public const string UPGRADE_ITEM_DASH_BOOTS_TYPE_II = "UpgradeItems/Data/UpgradeItem_DashBootsTypeII";
        public const string UPGRADE_ITEM_DASH_GEAR = "UpgradeItems/Data/UpgradeItem_DashGear";
        public const string UPGRADE_ITEM_DASH_PAWS = "UpgradeItems/Data/UpgradeItem_DashPaws";
        public const string UPGRADE_ITEM_DASH_SUIT = "UpgradeItems/Data/UpgradeItem_DashSuit";
        public const string UPGRADE_ITEM_FIRE_BOMB = "UpgradeItems/Data/UpgradeItem_FireBomb";
        public const string UPGRADE_ITEM_FLYING_SHIELD = "UpgradeItems/Data/UpgradeItem_FlyingShield";
        public const string UPGRADE_ITEM_FORCE_BARRIER = "UpgradeItems/Data/UpgradeItem_ForceBarrier";
        public const string UPGRADE_ITEM_HOLO_LANDMINE = "UpgradeItems/Data/UpgradeItem_HoloLandmine";
        public const string UPGRADE_ITEM_HP = "UpgradeItems/Data/UpgradeItem_HP";
        public const string UPGRADE_ITEM_INVISIBLE_FUR = "UpgradeItems/Data/UpgradeItem_InvisibleFur";
        public const string UPGRADE_ITEM_IRIS = "UpgradeItems/Data/UpgradeItem_IRIS";
        public const string UPGRADE_ITEM_LIGHTNING_BALL = "UpgradeItems/Data/UpgradeItem_LightningBall";
        public const string UPGRADE_ITEM_LOLLIPOP = "UpgradeItems/Data/UpgradeItem_Lollipop";
        public const string UPGRADE_ITEM_SLINGSHOT_DEFAULT = "UpgradeItems/Data/UpgradeItem_Slingshot_Default";
        public const string UPGRADE_ITEM_YOYO_HOOK = "UpgradeItems/Data/UpgradeItem_YoyoHook";
        public const string UPGRADE_ITEM_YOYO_SHIELD = "UpgradeItems/Data/UpgradeItem_YoyoShield";
        public const string UPGRADE_ITEM_YOYO_DEFAULT = "UpgradeItems/Data/UpgradeItem_Yoyo_Default";
        #endregion

        #region ICONS
        /// <summary>
        /// HP appears under three paths: UPGRADE_ITEM_HP for the data, this bare HP for the icon
        /// under UpgradeItems/Icons, and UPGRADE_ITEM_INFO_HP for the English info. The short name
        /// gives no hint of its folder.
        /// </summary>
        public const string HP = "UpgradeItems/Icons/HP";
        #endregion

        #region INFO
        #region ENGLISH
        /// <summary>
        /// Info entries sit in an English folder, and again the name leaves out the language.
        /// </summary>
        public const string UPGRADE_ITEM_INFO_BOUNCE_BALL = "UpgradeItems/Info/English/UpgradeItemInfo_BounceBall";
        public const string UPGRADE_ITEM_INFO_CAMOUFLAGE_SUIT = "UpgradeItems/Info/English/UpgradeItemInfo_CamouflageSuit";
        public const string UPGRADE_ITEM_INFO_CAT_WEAPON_DEFAULT = "UpgradeItems/Info/English/UpgradeItemInfo_CatWeapon_Default";
        public const string UPGRADE_ITEM_INFO_COMBAT_GLOVE_DEFAULT = "UpgradeItems/Info/English/UpgradeItemInfo_CombatGlove_Default";
        public const string UPGRADE_ITEM_INFO_COMBAT_SUIT_DEFAULT = "UpgradeItems/Info/English/UpgradeItemInfo_CombatSuit_Default";
        public const string UPGRADE_ITEM_INFO_DASH_BOOTS = "UpgradeItems/Info/English/UpgradeItemInfo_DashBoots";
        public const string UPGRADE_ITEM_INFO_DASH_BOOTS_TYPE_II = "UpgradeItems/Info/English/UpgradeItemInfo_DashBootsTypeII";
        public const string UPGRADE_ITEM_INFO_DASH_GEAR = "UpgradeItems/Info/English/UpgradeItemInfo_DashGear";
        public const string UPGRADE_ITEM_INFO_DASH_PAWS = "UpgradeItems/Info/English/UpgradeItemInfo_DashPaws";
        public const string UPGRADE_ITEM_INFO_DASH_SUIT = "UpgradeItems/Info/English/UpgradeItemInfo_DashSuit";
        public const string UPGRADE_ITEM_INFO_FIRE_BOMB = "UpgradeItems/Info/English/UpgradeItemInfo_FireBomb";
        public const string UPGRADE_ITEM_INFO_FLYING_SHIELD = "UpgradeItems/Info/English/UpgradeItemInfo_FlyingShield";
        public const string UPGRADE_ITEM_INFO_FORCE_BARRIER = "UpgradeItems/Info/English/UpgradeItemInfo_ForceBarrier";
        public const string UPGRADE_ITEM_INFO_HOLO_LANDMINE = "UpgradeItems/Info/English/UpgradeItemInfo_HoloLandmine";
        public const string UPGRADE_ITEM_INFO_HP = "UpgradeItems/Info/English/UpgradeItemInfo_HP";
        public const string UPGRADE_ITEM_INFO_INVISIBLE_FUR = "UpgradeItems/Info/English/UpgradeItemInfo_InvisibleFur";
        public const string UPGRADE_ITEM_INFO_IRIS = "UpgradeItems/Info/English/UpgradeItemInfo_IRIS";
        public const string UPGRADE_ITEM_INFO_LIGHTNING_BALL = "UpgradeItems/Info/English/UpgradeItemInfo_LightningBall";
        public const string UPGRADE_ITEM_INFO_LOLLIPOP = "UpgradeItems/Info/English/UpgradeItemInfo_Lollipop";
        public const string UPGRADE_ITEM_INFO_SLINGSHOT_DEFAULT = "UpgradeItems/Info/English/UpgradeItemInfo_Slingshot_Default";
        public const string UPGRADE_ITEM_INFO_YOYO_HOOK = "UpgradeItems/Info/English/UpgradeItemInfo_YoyoHook";
        public const string UPGRADE_ITEM_INFO_YOYO_SHIELD = "UpgradeItems/Info/English/UpgradeItemInfo_YoyoShield";
        public const string UPGRADE_ITEM_INFO_YOYO_DEFAULT = "UpgradeItems/Info/English/UpgradeItemInfo_Yoyo_Default";
        #endregion
        #endregion
        #endregion

        #region WEAPON
        #region PREFABS
        /// <summary>
        /// This is a weapon prefab path under Weapons/Prefabs. COMBAT_SUIT_DEFAULT, by contrast, is
        /// an item definition under Items.
        /// </summary>
        public const string COMBAT_SUIT_FLAME = "Weapons/Prefabs/CombatSuit_Flame";
        #endregion
        #endregion

        /// <summary>
        /// From here to the FS_SHADOW_MATERIAL region, the entries sit outside any region. They mix
        /// dialog, game-event, audio and settings names, and they compile exactly like the grouped
        /// ones above.
        /// </summary>
        public const string CUSTOM_ASSET_BUNDLE_MANIFEST = "CustomAssetBundleManifest";
        public const string LOCAL_BUNDLE_INFO_LIST = "LocalBundleInfoList";
        /// <summary>
        /// World 3 dialog paths use the same Dialog/Data/English folder as the regioned dialog
        /// entries above. Only their place in the class differs.
        /// </summary>
        public const string DIALOG_WORLD_3_LEVEL_1 = "Dialog/Data/English/Dialog_World_3_Level_1";
        public const string DIALOG_WORLD_3_LEVEL_10_EXPLOSION = "Dialog/Data/English/Dialog_World_3_Level_10_Explosion";
        public const string DIALOG_WORLD_3_LEVEL_11 = "Dialog/Data/English/Dialog_World_3_Level_11";
        public const string DIALOG_WORLD_3_LEVEL_12 = "Dialog/Data/English/Dialog_World_3_Level_12";
        public const string DIALOG_WORLD_3_LEVEL_13 = "Dialog/Data/English/Dialog_World_3_Level_13";
        /// <summary>
        /// _Trapped, _Trapped2 and _Trapped3 are three separate files. The first carries no number.
        /// </summary>
        public const string DIALOG_WORLD_3_LEVEL_13_TRAPPED = "Dialog/Data/English/Dialog_World_3_Level_13_Trapped";
        public const string DIALOG_WORLD_3_LEVEL_13_TRAPPED2 = "Dialog/Data/English/Dialog_World_3_Level_13_Trapped2";
        public const string DIALOG_WORLD_3_LEVEL_13_TRAPPED3 = "Dialog/Data/English/Dialog_World_3_Level_13_Trapped3";
        public const string DIALOG_WORLD_3_LEVEL_14 = "Dialog/Data/English/Dialog_World_3_Level_14";
        public const string DIALOG_WORLD_3_LEVEL_15 = "Dialog/Data/English/Dialog_World_3_Level_15";
        public const string DIALOG_WORLD_3_LEVEL_15_ENDING = "Dialog/Data/English/Dialog_World_3_Level_15_Ending";
        public const string DIALOG_WORLD_3_LEVEL_16 = "Dialog/Data/English/Dialog_World_3_Level_16";
        public const string DIALOG_WORLD_3_LEVEL_17 = "Dialog/Data/English/Dialog_World_3_Level_17";
        public const string DIALOG_WORLD_3_LEVEL_18 = "Dialog/Data/English/Dialog_World_3_Level_18";
        public const string DIALOG_WORLD_3_LEVEL_18_ENDING = "Dialog/Data/English/Dialog_World_3_Level_18_Ending";
        public const string DIALOG_WORLD_3_LEVEL_19 = "Dialog/Data/English/Dialog_World_3_Level_19";
        /// <summary>
        /// Level_1_Ali_Trapped is listed after Level_19 because, in text order, the underscore
        /// after the 1 comes after any digit.
        /// </summary>
        public const string DIALOG_WORLD_3_LEVEL_1_ALI_TRAPPED = "Dialog/Data/English/Dialog_World_3_Level_1_Ali_Trapped";
        public const string DIALOG_WORLD_3_LEVEL_1_RESCUED = "Dialog/Data/English/Dialog_World_3_Level_1_Rescued";
        public const string DIALOG_WORLD_3_LEVEL_1_RIZWAN_APPEAR = "Dialog/Data/English/Dialog_World_3_Level_1_Rizwan_Appear";
        public const string DIALOG_WORLD_3_LEVEL_2 = "Dialog/Data/English/Dialog_World_3_Level_2";
        public const string DIALOG_WORLD_3_LEVEL_20 = "Dialog/Data/English/Dialog_World_3_Level_20";
        public const string DIALOG_WORLD_3_LEVEL_21 = "Dialog/Data/English/Dialog_World_3_Level_21";
        public const string DIALOG_WORLD_3_LEVEL_21_RIZWAN = "Dialog/Data/English/Dialog_World_3_Level_21_Rizwan";
        public const string DIALOG_WORLD_3_LEVEL_21_RIZWAN1 = "Dialog/Data/English/Dialog_World_3_Level_21_Rizwan1";
        public const string DIALOG_WORLD_3_LEVEL_21_RIZWAN2 = "Dialog/Data/English/Dialog_World_3_Level_21_Rizwan2";
        public const string DIALOG_WORLD_3_LEVEL_22_ENCOUNTER = "Dialog/Data/English/Dialog_World_3_Level_22_Encounter";
        public const string DIALOG_WORLD_3_LEVEL_22_OPENING = "Dialog/Data/English/Dialog_World_3_Level_22_Opening";
        public const string DIALOG_WORLD_3_LEVEL_22_TREZ_DEFEATED = "Dialog/Data/English/Dialog_World_3_Level_22_Trez_Defeated";
        public const string DIALOG_WORLD_3_LEVEL_22_TREZ_FACEOFF = "Dialog/Data/English/Dialog_World_3_Level_22_Trez_Faceoff";
        public const string DIALOG_WORLD_3_LEVEL_23 = "Dialog/Data/English/Dialog_World_3_Level_23";
        public const string DIALOG_WORLD_3_LEVEL_23_DEATH_RUN = "Dialog/Data/English/Dialog_World_3_Level_23_Death_Run";
        public const string DIALOG_WORLD_3_LEVEL_24_DOS_DEFEATED1 = "Dialog/Data/English/Dialog_World_3_Level_24_Dos_Defeated1";
        public const string DIALOG_WORLD_3_LEVEL_24_DOS_DEFEATED2 = "Dialog/Data/English/Dialog_World_3_Level_24_Dos_Defeated2";
        public const string DIALOG_WORLD_3_LEVEL_24_FINAL_FIGHT = "Dialog/Data/English/Dialog_World_3_Level_24_Final_Fight";
        public const string DIALOG_WORLD_3_LEVEL_25 = "Dialog/Data/English/Dialog_World_3_Level_25";
        public const string DIALOG_WORLD_3_LEVEL_3 = "Dialog/Data/English/Dialog_World_3_Level_3";
        public const string DIALOG_WORLD_3_LEVEL_4 = "Dialog/Data/English/Dialog_World_3_Level_4";
        public const string DIALOG_WORLD_3_LEVEL_5 = "Dialog/Data/English/Dialog_World_3_Level_5";
        public const string DIALOG_WORLD_3_LEVEL_5_NOISE = "Dialog/Data/English/Dialog_World_3_Level_5_Noise";
        public const string DIALOG_WORLD_3_LEVEL_5_RIZWAN = "Dialog/Data/English/Dialog_World_3_Level_5_Rizwan";
        public const string DIALOG_WORLD_3_LEVEL_5_RIZWAN2 = "Dialog/Data/English/Dialog_World_3_Level_5_Rizwan2";
        public const string DIALOG_WORLD_3_LEVEL_5_RIZWAN3 = "Dialog/Data/English/Dialog_World_3_Level_5_Rizwan3";
        public const string DIALOG_WORLD_3_LEVEL_5_RIZWAN4 = "Dialog/Data/English/Dialog_World_3_Level_5_Rizwan4";
        public const string DIALOG_WORLD_3_LEVEL_5_WINDOW = "Dialog/Data/English/Dialog_World_3_Level_5_Window";
        public const string DIALOG_WORLD_3_LEVEL_6 = "Dialog/Data/English/Dialog_World_3_Level_6";
        public const string DIALOG_WORLD_3_LEVEL_7 = "Dialog/Data/English/Dialog_World_3_Level_7";
        public const string DIALOG_WORLD_3_LEVEL_8 = "Dialog/Data/English/Dialog_World_3_Level_8";
        public const string DIALOG_WORLD_3_LEVEL_8_TRAP = "Dialog/Data/English/Dialog_World_3_Level_8_Trap";
        public const string DIALOG_WORLD_3_LEVEL_8_WIN = "Dialog/Data/English/Dialog_World_3_Level_8_Win";
        /// <summary>
        /// The value has a space before _Chasing_Dos. That space becomes an underscore beside the
        /// existing one, which is why this name and the next have a double underscore after
        /// LEVEL_9.
        /// </summary>
        public const string DIALOG_WORLD_3_LEVEL_9__CHASING_DOS = "Dialog/Data/English/Dialog_World_3_Level_9 _Chasing_Dos";
        public const string DIALOG_WORLD_3_LEVEL_9__GET_ON_TRAIN = "Dialog/Data/English/Dialog_World_3_Level_9 _Get_On_Train";
        /// <summary>
        /// This is a Malay file with an _03 suffix. The digit run keeps its leading zero in the
        /// name, LEVEL_5_03.
        /// </summary>
        public const string DIALOG_WORLD_3_LEVEL_5_03 = "Dialog/Data/Malay/Dialog_World_3_Level_5_03";
        /// <summary>
        /// These entries use the same GameEvents folder as the LevelIntro entries in the
        /// GAME_EVENTS region, since regions do not limit where entries of one folder may sit.
        /// </summary>
        public const string LEVEL_INTRO_WORLD_3_LEVEL_1 = "GameEvents/LevelIntro_World_3_Level_1";
        public const string LEVEL_INTRO_WORLD_3_LEVEL_22 = "GameEvents/LevelIntro_World_3_Level_22";
        public const string LEVEL_INTRO_WORLD_3_LEVEL_24 = "GameEvents/LevelIntro_World_3_Level_24";
        public const string LEVEL_INTRO_WORLD_3_LEVEL_9 = "GameEvents/LevelIntro_World_3_Level_9";
        /// <summary>
        /// The six ending parts are numbered Part1 to Part6 with no separator before the digit, so
        /// the names end PART1 to PART6.
        /// </summary>
        public const string DIALOG_MISSION_INFERNO_ENDING_PART1 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part1";
        public const string DIALOG_MISSION_INFERNO_ENDING_PART2 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part2";
        public const string DIALOG_MISSION_INFERNO_ENDING_PART3 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part3";
        public const string DIALOG_MISSION_INFERNO_ENDING_PART4 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part4";
        public const string DIALOG_MISSION_INFERNO_ENDING_PART5 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part5";
        public const string DIALOG_MISSION_INFERNO_ENDING_PART6 = "Dialog/Data/English/Dialog_MissionInfernoEnding_Part6";
        public const string DIALOG_WORLD_2_LEVEL_1 = "Dialog/Data/English/Dialog_World_2_Level_1";
        public const string DIALOG_WORLD_2_LEVEL_10 = "Dialog/Data/English/Dialog_World_2_Level_10";
        /// <summary>
        /// The file part switches to lower camel case after the level number (afterRobotActivated).
        /// Each lower-to-upper change still splits, giving AFTER_ROBOT_ACTIVATED.
        /// </summary>
        public const string DIALOG_WORLD_2_LEVEL_11_AFTER_ROBOT_ACTIVATED = "Dialog/Data/English/Dialog_World_2_Level_11_afterRobotActivated";
        public const string DIALOG_WORLD_2_LEVEL_11_END_LEVEL_CAMERA_SHAKES = "Dialog/Data/English/Dialog_World_2_Level_11_endLevelCameraShakes";
        public const string DIALOG_WORLD_2_LEVEL_13 = "Dialog/Data/English/Dialog_World_2_Level_13";
        public const string DIALOG_WORLD_2_LEVEL_13_AFTER_GADGET = "Dialog/Data/English/Dialog_World_2_Level_13_afterGadget";
        public const string DIALOG_WORLD_2_LEVEL_13_DEFEAT_ROBOT = "Dialog/Data/English/Dialog_World_2_Level_13_defeatRobot";
        public const string DIALOG_WORLD_2_LEVEL_13_ROBOT_APPEARS = "Dialog/Data/English/Dialog_World_2_Level_13_robotAppears";
        public const string DIALOG_WORLD_2_LEVEL_14 = "Dialog/Data/English/Dialog_World_2_Level_14";
        /// <summary>
        /// In afterHUDappear the break falls before H. The capital run HUD is followed by lower
        /// case with no break, so the name ends AFTER_HUDAPPEAR.
        /// </summary>
        public const string DIALOG_WORLD_2_LEVEL_14_AFTER_HUDAPPEAR = "Dialog/Data/English/Dialog_World_2_Level_14_afterHUDappear";
        public const string DIALOG_WORLD_2_LEVEL_14_AFTER_REVEAL_EXIT = "Dialog/Data/English/Dialog_World_2_Level_14_afterRevealExit";
        public const string DIALOG_WORLD_2_LEVEL_15_AFTER_GADGET = "Dialog/Data/English/Dialog_World_2_Level_15_afterGadget";
        public const string DIALOG_WORLD_2_LEVEL_15_END_MEET_UP = "Dialog/Data/English/Dialog_World_2_Level_15_endMeetUp";
        public const string DIALOG_WORLD_2_LEVEL_16 = "Dialog/Data/English/Dialog_World_2_Level_16";
        public const string DIALOG_WORLD_2_LEVEL_16_MEET_BAKAR = "Dialog/Data/English/Dialog_World_2_Level_16_meetBakar";
        public const string DIALOG_WORLD_2_LEVEL_16_MEET_BUSTER_DROID = "Dialog/Data/English/Dialog_World_2_Level_16_meetBusterDroid";
        public const string DIALOG_WORLD_2_LEVEL_17 = "Dialog/Data/English/Dialog_World_2_Level_17";
        public const string DIALOG_WORLD_2_LEVEL_17_AFTER_GATE_OPEN = "Dialog/Data/English/Dialog_World_2_Level_17_afterGateOpen";
        public const string DIALOG_WORLD_2_LEVEL_18 = "Dialog/Data/English/Dialog_World_2_Level_18";
        public const string DIALOG_WORLD_2_LEVEL_19_END_MEET_PART1 = "Dialog/Data/English/Dialog_World_2_Level_19_endMeet_part1";
        public const string DIALOG_WORLD_2_LEVEL_19_END_MEET_PART2 = "Dialog/Data/English/Dialog_World_2_Level_19_endMeet_part2";
        public const string DIALOG_WORLD_2_LEVEL_1_AFTER_ROBO_GUARD = "Dialog/Data/English/Dialog_World_2_Level_1_AfterRoboGuard";
        public const string DIALOG_WORLD_2_LEVEL_2 = "Dialog/Data/English/Dialog_World_2_Level_2";
        public const string DIALOG_WORLD_2_LEVEL_20 = "Dialog/Data/English/Dialog_World_2_Level_20";
        public const string DIALOG_WORLD_2_LEVEL_20_FOUND_MAIN_ROOM = "Dialog/Data/English/Dialog_World_2_Level_20_foundMainRoom";
        public const string DIALOG_WORLD_2_LEVEL_21 = "Dialog/Data/English/Dialog_World_2_Level_21";
        public const string DIALOG_WORLD_2_LEVEL_21_HALFWAY = "Dialog/Data/English/Dialog_World_2_Level_21_halfway";
        public const string DIALOG_WORLD_2_LEVEL_21_TURNOFF = "Dialog/Data/English/Dialog_World_2_Level_21_turnoff";
        public const string DIALOG_WORLD_2_LEVEL_22 = "Dialog/Data/English/Dialog_World_2_Level_22";
        public const string DIALOG_WORLD_2_LEVEL_22_ENTERLIFT = "Dialog/Data/English/Dialog_World_2_Level_22_enterlift";
        public const string DIALOG_WORLD_2_LEVEL_22_EXITLIFT = "Dialog/Data/English/Dialog_World_2_Level_22_exitlift";
        public const string DIALOG_WORLD_2_LEVEL_22_TURNOFF = "Dialog/Data/English/Dialog_World_2_Level_22_turnoff";
        public const string DIALOG_WORLD_2_LEVEL_23 = "Dialog/Data/English/Dialog_World_2_Level_23";
        public const string DIALOG_WORLD_2_LEVEL_24 = "Dialog/Data/English/Dialog_World_2_Level_24";
        /// <summary>
        /// A digit directly before a lower-case word does not split, so 25_1afterPressButton gives
        /// LEVEL_25_1AFTER_PRESS_BUTTON. The numbers 1 to 5 in this run are part of the file text
        /// and are not read by anything in this class.
        /// </summary>
        public const string DIALOG_WORLD_2_LEVEL_25_1AFTER_PRESS_BUTTON = "Dialog/Data/English/Dialog_World_2_Level_25_1afterPressButton";
        public const string DIALOG_WORLD_2_LEVEL_25_2TREZ_DEFEATED = "Dialog/Data/English/Dialog_World_2_Level_25_2trezDefeated";
        public const string DIALOG_WORLD_2_LEVEL_25_3TREZ_ACTIVATED_BOMB = "Dialog/Data/English/Dialog_World_2_Level_25_3trezActivatedBomb";
        public const string DIALOG_WORLD_2_LEVEL_25_4TREZ_ESCAPED = "Dialog/Data/English/Dialog_World_2_Level_25_4trezEscaped";
        public const string DIALOG_WORLD_2_LEVEL_25_5ALL_SAFE = "Dialog/Data/English/Dialog_World_2_Level_25_5allSafe";
        public const string DIALOG_WORLD_2_LEVEL_25_TREZ_APPEARED = "Dialog/Data/English/Dialog_World_2_Level_25_trezAppeared";
        public const string DIALOG_WORLD_2_LEVEL_25_TREZ_RUN_AWAY = "Dialog/Data/English/Dialog_World_2_Level_25_trezRunAway";
        public const string DIALOG_WORLD_2_LEVEL_3 = "Dialog/Data/English/Dialog_World_2_Level_3";
        public const string DIALOG_WORLD_2_LEVEL_3_AFTE_GADGET = "Dialog/Data/English/Dialog_World_2_Level_3_AfteGadget";
        public const string DIALOG_WORLD_2_LEVEL_4 = "Dialog/Data/English/Dialog_World_2_Level_4";
        public const string DIALOG_WORLD_2_LEVEL_5_AFTER_GADGET = "Dialog/Data/English/Dialog_World_2_Level_5_afterGadget";
        public const string DIALOG_WORLD_2_LEVEL_6_AFTER_GADGET = "Dialog/Data/English/Dialog_World_2_Level_6_afterGadget";
        public const string DIALOG_WORLD_2_LEVEL_7 = "Dialog/Data/English/Dialog_World_2_Level_7";
        public const string DIALOG_WORLD_2_LEVEL_7_AFTER_MEET_ALI_PART1 = "Dialog/Data/English/Dialog_World_2_Level_7_afterMeetAli_part1";
        public const string DIALOG_WORLD_2_LEVEL_7_AFTER_MEET_ALI_PART2 = "Dialog/Data/English/Dialog_World_2_Level_7_afterMeetAli_part2";
        public const string DIALOG_WORLD_2_LEVEL_8 = "Dialog/Data/English/Dialog_World_2_Level_8";
        public const string DIALOG_WORLD_2_LEVEL_9 = "Dialog/Data/English/Dialog_World_2_Level_9";
        public const string DIALOG_WORLD_2_LEVEL_9_3BUTTON = "Dialog/Data/English/Dialog_World_2_Level_9_3Button";
        public const string DIALOG_WORLD_2_LEVEL_9_AMBUSHED_PART1 = "Dialog/Data/English/Dialog_World_2_Level_9_ambushed_part1";
        public const string DIALOG_WORLD_2_LEVEL_9_AMBUSHED_PART2 = "Dialog/Data/English/Dialog_World_2_Level_9_ambushed_part2";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_1 = "GameEvents/LevelIntro_World_2_Level_1";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_14 = "GameEvents/LevelIntro_World_2_Level_14";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_17 = "GameEvents/LevelIntro_World_2_Level_17";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_20 = "GameEvents/LevelIntro_World_2_Level_20";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_23 = "GameEvents/LevelIntro_World_2_Level_23";
        public const string LEVEL_INTRO_WORLD_2_LEVEL_3 = "GameEvents/LevelIntro_World_2_Level_3";
        public const string DIALOG_MISSION_MERDEKA2017 = "Dialog/Data/English/Dialog_MissionMerdeka2017";
        public const string DIALOG_MISSION_MERDEKA_ALICIA_DEBUT = "Dialog/Data/English/Dialog_MissionMerdeka_AliciaDebut";
        public const string DIALOG_MISSION_MERDEKA_ALICIA_TRIGGERED_SWITCH = "Dialog/Data/English/Dialog_MissionMerdeka_AliciaTriggeredSwitch";
        public const string DIALOG_MISSION_MERDEKA_ALI_COMPLAINING = "Dialog/Data/English/Dialog_MissionMerdeka_AliComplaining";
        public const string DIALOG_MISSION_MERDEKA_ALI_DISCOVERED_FAKE_BADGE = "Dialog/Data/English/Dialog_MissionMerdeka_AliDiscoveredFakeBadge";
        public const string DIALOG_MISSION_MERDEKA_ALI_TRAPPED = "Dialog/Data/English/Dialog_MissionMerdeka_AliTrapped";
        public const string DIALOG_MISSION_MERDEKA_ENCOUNTER_ENEMY_BOSS = "Dialog/Data/English/Dialog_MissionMerdeka_EncounterEnemyBoss";
        public const string DIALOG_MISSION_MERDEKA_ENEMIES_APPEAR = "Dialog/Data/English/Dialog_MissionMerdeka_EnemiesAppear";
        public const string DIALOG_MISSION_MERDEKA_ENEMIES_CLEARED = "Dialog/Data/English/Dialog_MissionMerdeka_EnemiesCleared";
        public const string DIALOG_MISSION_MERDEKA_ENEMY_BOSS_DESTROYED = "Dialog/Data/English/Dialog_MissionMerdeka_EnemyBossDestroyed";
        public const string DIALOG_MISSION_MERDEKA_TRAP_NOT_OPEN_AFTER_SWITCH_TRIGGERED = "Dialog/Data/English/Dialog_MissionMerdeka_TrapNotOpenAfterSwitchTriggered";
        public const string LEVEL_INTRO_MISSION_MERDEKA2017 = "GameEvents/LevelIntro_MissionMerdeka2017";
        /// <summary>
        /// Audio paths reappear in this unregioned block, pointing into the same Audio/Musics and
        /// Audio/Sounds folders as the AUDIO region.
        /// </summary>
        public const string MUSIC_NEGARAKU = "Audio/Musics/MusicNegaraku";
        public const string CANNON1 = "Audio/Sounds/Cannon1";
        public const string CANNON2 = "Audio/Sounds/Cannon2";
        public const string FIREWORKS_EXPLOSION_A = "Audio/Sounds/FireworksExplosion_A";
        /// <summary>
        /// A capital after a digit starts no new word, so Tone1Ne gives TONE1NE. The four tones are
        /// separate values, not one value with an index.
        /// </summary>
        public const string TONE1NE = "Audio/Sounds/Tone1Ne";
        public const string TONE2GA = "Audio/Sounds/Tone2Ga";
        public const string TONE3RA = "Audio/Sounds/Tone3Ra";
        public const string TONE4KU = "Audio/Sounds/Tone4Ku";
        public const string TONE_NEGARAKU = "Audio/Sounds/ToneNegaraku";
        public const string DIALOG_MISSION_MERDEKA2018_ARTILLERY_ATTACK = "Dialog/Data/English/Dialog_MissionMerdeka2018_ArtilleryAttack";
        public const string DIALOG_MISSION_MERDEKA2018_CEREMONY_STARTED = "Dialog/Data/English/Dialog_MissionMerdeka2018_CeremonyStarted";
        public const string DIALOG_MISSION_MERDEKA2018_CEREMONY_SYSTEM_ACTIVATED = "Dialog/Data/English/Dialog_MissionMerdeka2018_CeremonySystemActivated";
        public const string DIALOG_MISSION_MERDEKA2018_CONTROL_ROOM_INSTRUCTIONS = "Dialog/Data/English/Dialog_MissionMerdeka2018_ControlRoomInstructions";
        public const string DIALOG_MISSION_MERDEKA2018_CRISIS_OVER = "Dialog/Data/English/Dialog_MissionMerdeka2018_CrisisOver";
        public const string DIALOG_MISSION_MERDEKA2018_ENEMY_INTRUSION = "Dialog/Data/English/Dialog_MissionMerdeka2018_EnemyIntrusion";
        public const string DIALOG_MISSION_MERDEKA2018_ENEMY_SIEGE = "Dialog/Data/English/Dialog_MissionMerdeka2018_EnemySiege";
        public const string DIALOG_MISSION_MERDEKA2018_EPILOGUE = "Dialog/Data/English/Dialog_MissionMerdeka2018_Epilogue";
        public const string DIALOG_MISSION_MERDEKA2018_PROLOGUE = "Dialog/Data/English/Dialog_MissionMerdeka2018_Prologue";
        public const string DIALOG_MISSION_MERDEKA2018_RIZWAN_DEBUT = "Dialog/Data/English/Dialog_MissionMerdeka2018_RizwanDebut";
        public const string DIALOG_MISSION_MERDEKA2018_RIZWAN_REVEALED = "Dialog/Data/English/Dialog_MissionMerdeka2018_RizwanRevealed";
        public const string DIALOG_MISSION_MERDEKA2018_TREZ_DEFEATED_1 = "Dialog/Data/English/Dialog_MissionMerdeka2018_TrezDefeated_1";
        public const string DIALOG_MISSION_MERDEKA2018_TREZ_DEFEATED_2 = "Dialog/Data/English/Dialog_MissionMerdeka2018_TrezDefeated_2";
        public const string LEVEL_INTRO_MISSION_MERDEKA2018 = "GameEvents/LevelIntro_MissionMerdeka2018";
        public const string DIALOG_MISSION_MOE2018 = "Dialog/Data/English/Dialog_MissionMOE2018";
        public const string DIALOG_MISSION_MOE2018_MISSION_COMPLETED = "Dialog/Data/English/Dialog_MissionMOE2018_MissionCompleted";
        public const string DIALOG_MISSION_MOE2018_MISSION_FAILED = "Dialog/Data/English/Dialog_MissionMOE2018_MissionFailed";
        public const string DIALOG_MISSION_MOE2018_MISSION_STARTED = "Dialog/Data/English/Dialog_MissionMOE2018_MissionStarted";
        public const string RAYA_MUSIC_V01 = "Audio/Musics/Raya_music_v01";
        public const string FIREWORKS_1 = "Audio/Sounds/Fireworks_1";
        public const string FIREWORKS_2 = "Audio/Sounds/Fireworks_2";
        public const string FIREWORKS_SHOOT_1 = "Audio/Sounds/Fireworks_Shoot_1";
        public const string FIREWORKS_SHOOT_2 = "Audio/Sounds/Fireworks_Shoot_2";
        public const string DIALOG_HARI_RAYA_LEVEL_ENDING_COMPLETED = "Dialog/Data/English/Dialog_HariRayaLevelEnding_Completed";
        public const string DIALOG_HARI_RAYA_LEVEL_ENDING_INCOMPLETE = "Dialog/Data/English/Dialog_HariRayaLevelEnding_Incomplete";
        public const string DIALOG_HARI_RAYA_LEVEL_HALFWAY = "Dialog/Data/English/Dialog_HariRayaLevelHalfway";
        public const string DIALOG_MISSION_RAYA2017 = "Dialog/Data/English/Dialog_MissionRaya2017";
        public const string LEVEL_INTRO_MISSION_RAYA2017 = "GameEvents/LevelIntro_MissionRaya2017";
        public const string DIALOG_MISSION_RAYA2018 = "Dialog/Data/English/Dialog_MissionRaya2018";
        public const string DIALOG_MISSION_RAYA2018_MISSION_COMPLETED = "Dialog/Data/English/Dialog_MissionRaya2018_MissionCompleted";
        public const string DIALOG_MISSION_RAYA2018_MISSION_FAILED = "Dialog/Data/English/Dialog_MissionRaya2018_MissionFailed";
        public const string DIALOG_MISSION_RAYA2018_ON_THE_WAY = "Dialog/Data/English/Dialog_MissionRaya2018_OnTheWay";
        public const string DIALOG_MISSION_RAYA2018_POWER_ACTIVATED = "Dialog/Data/English/Dialog_MissionRaya2018_PowerActivated";
        public const string DIALOG_MISSION_RAYA2018_RACE_START = "Dialog/Data/English/Dialog_MissionRaya2018_RaceStart";
        /// <summary>
        /// Most of the remaining unregioned entries, like this one, are bare names with no folder,
        /// as the navigation-mesh names are.
        /// </summary>
        public const string FACEBOOK_SETTINGS = "FacebookSettings";
        public const string BILLING_MODE = "BillingMode";
        /// <summary>
        /// The capital run IAPP is not split, so IAPProductCatalog gives IAPPRODUCT_CATALOG.
        /// UIFakeStoreCanvas gives UIFAKE_STORE_CANVAS the same way.
        /// </summary>
        public const string IAPPRODUCT_CATALOG = "IAPProductCatalog";
        public const string UIFAKE_STORE_CANVAS = "UIFakeStoreCanvas";
        /// <summary>
        /// This is the only value in the class whose folder contains a dot, en.lproj. The name is
        /// taken from InfoPlist alone, so the folder is visible only in the text.
        /// </summary>
        public const string INFO_PLIST = "en.lproj/InfoPlist";
        /// <summary>
        /// The value is the text AssetBundleServerURL, a name rather than an address. The capital
        /// run URL stays one word in the name.
        /// </summary>
        public const string ASSET_BUNDLE_SERVER_URL = "AssetBundleServerURL";

        #region FS_SHADOW_MATERIAL

        /// <summary>
        /// The value FS_ShadowMaterial keeps its own underscore after FS. The region around it
        /// carries the same label as the constant.
        /// </summary>
        public const string FS_SHADOW_MATERIAL = "FS_ShadowMaterial";
        #endregion

        #region SHADER
        /// <summary>
        /// Shadow-square and Shadow are distinct values. The hyphen becomes an underscore, so
        /// SHADOW_SQUARE and SHADOW are separate names.
        /// </summary>
        public const string SHADOW_SQUARE = "Shadow-square";
        public const string SHADOW = "Shadow";
        /// <summary>
        /// The value banner is all lower case. Only the name is upper case.
        /// </summary>
        public const string BANNER = "banner";
        #endregion

        #region SHADERS

        #region PROCEDURAL DRAWING

        /// <summary>
        /// A region label may contain spaces, as PROCEDURAL DRAWING does. The shader entries
        /// themselves point into a Shaders folder.
        /// </summary>
        public const string ALBEDO_SHADER = "Shaders/AlbedoShader";
        public const string NORMAL_MAP_SHADER = "Shaders/NormalMapShader";

        #endregion
        #endregion

        #region STRUCTURES

        /// <summary>
        /// ANCHOR and SPLINE_RENDERER are bare names with no folder.
        /// </summary>
        public const string ANCHOR = "Anchor";

        public const string SPLINE_RENDERER = "SplineRenderer";
        /// <summary>
        /// This dialog path sits in the STRUCTURES region, and as with every region its placement
        /// has no effect. YKTest1 gives YKTEST1 because the capital run YKT is not split.
        /// </summary>
        public const string DIALOG_YKTEST1 = "Dialog/Data/English/Dialog_YKTest1";
        #endregion
    }
}
