/// <summary>
/// The game server's leaderboards; the value is the leaderboard id sent to the server.
/// </summary>
public enum LeaderboardType
{
	AllLevels
}
