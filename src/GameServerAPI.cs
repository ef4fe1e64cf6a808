using System;

/// <summary>
/// Addresses of the game server, built from the GAME_SERVER_URL environment variable.
/// </summary>
public static class GameServerAPI
{
	private const string DefaultServerUrl = "http://localhost:5080";

	private static string ServerUrl
	{
		get
		{
			string url = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			return (string.IsNullOrEmpty(url) ? DefaultServerUrl : url).TrimEnd('/');
		}
	}

	/// <summary>
	/// Takes a form with user_id, user_name, scores, leaderboard_id and access_token.
	/// </summary>
	public static string PostScoreUrl
	{
		get { return ServerUrl + "/scores"; }
	}

	/// <summary>
	/// The caller appends "/{userId}/{leaderboardId}".
	/// </summary>
	public static string GetScoresUrl
	{
		get { return ServerUrl + "/scores"; }
	}

	/// <summary>
	/// {0} user id, {1} user name, {2} character id, {3} arena id, {4} player level, {5} score.
	/// </summary>
	public static string PostArenaScoreUrlFormat
	{
		get { return ServerUrl + "/arena_scores?user_id={0}&user_name={1}&character_id={2}&arena_id={3}&player_level={4}&score={5}"; }
	}

	/// <summary>
	/// {0} user id, {1} arena id.
	/// </summary>
	public static string GetArenaScoresUrlFormat
	{
		get { return ServerUrl + "/arena_scores/{0}/{1}"; }
	}

	public static string GameBundleDatasetUrl
	{
		get { return ServerUrl + "/bundles/GameBundleDataset.json"; }
	}

	/// <summary>
	/// {0} the bundle's file name.
	/// </summary>
	public static string GameBundleFileUrlFormat
	{
		get { return ServerUrl + "/bundles/{0}"; }
	}
}
