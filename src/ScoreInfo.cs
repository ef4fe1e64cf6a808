using System;

/// <summary>
/// One row of a leaderboard as the game server sends it.
/// </summary>
[Serializable]
public class ScoreInfo
{
	public string userId;
	public string userName;
	public int score;
	public int rank;
}
