using System;

/// <summary>
/// An arena leaderboard row: the score with the level, arena and character it was made with.
/// </summary>
[Serializable]
public class ArenaScoreInfo : ScoreInfo
{
	public int playerLevel;
	public ArenaId arenaId;
	public CharacterId characterId;
}
