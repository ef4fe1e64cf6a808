// Stand-in for the game's web server: leaderboard, arena scores, game bundle dataset and bundle files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class GameServerHost
{
    public const string DatasetFileName = "GameBundleDataset.json";

    // Best score per user, per leaderboard (by leaderboard id) and per arena (by arena name).
    readonly Dictionary<int, Dictionary<string, ScoreRecord>> _leaderboards = new Dictionary<int, Dictionary<string, ScoreRecord>>();
    readonly Dictionary<string, Dictionary<string, ScoreRecord>> _arenas = new Dictionary<string, Dictionary<string, ScoreRecord>>();
    readonly object _lock = new object();

    class ScoreRecord
    {
        public string userId;
        public string userName;
        public int score;
        public string characterId;
        public int playerLevel;
    }

    public static void Main(string[] args)
    {
        var app = Build(args);
        app.Start();
        Console.WriteLine("Game server listening on " + string.Join(", ", app.Urls));
        app.WaitForShutdown();
    }

    /// <summary>
    /// Builds the server on 127.0.0.1:5080 unless --urls says otherwise; --bundles DIR serves
    /// DIR/GameBundleDataset.json and the bundle files it names.
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
        {
            builder.WebHost.UseUrls("http://127.0.0.1:5080");
        }

        var app = builder.Build();
        var host = new GameServerHost();
        string bundlesDir = builder.Configuration["bundles"];

        app.MapPost("/scores", host.PostScore);
        app.MapGet("/scores/{userId}/{leaderboardId}", host.GetScores);
        app.MapPost("/arena_scores", host.PostArenaScore);
        app.MapPost("/arena_scores/{userId}/{arenaId}", host.GetArenaScores);
        app.MapGet("/bundles/{fileName}", (string fileName) => GetBundleFile(bundlesDir, fileName));
        return app;
    }

    async Task<IResult> PostScore(HttpRequest request)
    {
        if (!request.HasFormContentType)
        {
            return Results.BadRequest();
        }
        var form = await request.ReadFormAsync();
        string userId = form["user_id"];
        string userName = form["user_name"];
        int score, leaderboardId;
        if (string.IsNullOrEmpty(userId) || userName == null || !form.ContainsKey("access_token")
            || !int.TryParse(form["scores"], out score) || !int.TryParse(form["leaderboard_id"], out leaderboardId))
        {
            return Results.BadRequest();
        }

        lock (_lock)
        {
            Record(_leaderboards, leaderboardId, new ScoreRecord { userId = userId, userName = userName, score = score });
        }
        return Results.Json(new { success = true });
    }

    IResult GetScores(string userId, string leaderboardId)
    {
        int id;
        if (!int.TryParse(leaderboardId, out id))
        {
            return Results.BadRequest();
        }

        lock (_lock)
        {
            return Results.Json(Ranked(_leaderboards, id).Select((r, i) => new { fb_id = r.userId, fb_name = r.userName, scores = r.score, rank = i + 1 }).ToList());
        }
    }

    IResult PostArenaScore(HttpRequest request)
    {
        var query = request.Query;
        string userId = query["user_id"];
        string userName = query["user_name"];
        string characterId = query["character_id"];
        string arenaId = query["arena_id"];
        int playerLevel, score;
        if (string.IsNullOrEmpty(userId) || userName == null || string.IsNullOrEmpty(characterId) || string.IsNullOrEmpty(arenaId)
            || !int.TryParse(query["player_level"], out playerLevel) || !int.TryParse(query["score"], out score))
        {
            return Results.BadRequest();
        }

        lock (_lock)
        {
            Record(_arenas, arenaId, new ScoreRecord { userId = userId, userName = userName, score = score, characterId = characterId, playerLevel = playerLevel });
        }
        return Results.Json(new { success = true });
    }

    IResult GetArenaScores(string userId, string arenaId)
    {
        lock (_lock)
        {
            return Results.Json(Ranked(_arenas, arenaId).Select((r, i) => new
            {
                user_id = r.userId,
                user_name = r.userName,
                score = r.score,
                rank = i + 1,
                player_level = r.playerLevel,
                arena_id = arenaId,
                character_id = r.characterId
            }).ToList());
        }
    }

    static void Record<TKey>(Dictionary<TKey, Dictionary<string, ScoreRecord>> boards, TKey key, ScoreRecord record)
    {
        Dictionary<string, ScoreRecord> board;
        if (!boards.TryGetValue(key, out board))
        {
            boards[key] = board = new Dictionary<string, ScoreRecord>();
        }
        ScoreRecord best;
        if (!board.TryGetValue(record.userId, out best) || record.score > best.score)
        {
            board[record.userId] = record;
        }
        else
        {
            best.userName = record.userName;
        }
    }

    static IEnumerable<ScoreRecord> Ranked<TKey>(Dictionary<TKey, Dictionary<string, ScoreRecord>> boards, TKey key)
    {
        Dictionary<string, ScoreRecord> board;
        if (!boards.TryGetValue(key, out board))
        {
            return Enumerable.Empty<ScoreRecord>();
        }
        return board.Values.OrderByDescending(r => r.score).ToList();
    }

    /// <summary>
    /// Serves the dataset itself and only the files its bundleInfoList names.
    /// </summary>
    static IResult GetBundleFile(string bundlesDir, string fileName)
    {
        if (string.IsNullOrEmpty(bundlesDir))
        {
            return Results.NotFound();
        }

        string datasetPath = Path.Combine(bundlesDir, DatasetFileName);
        if (fileName == DatasetFileName)
        {
            return File.Exists(datasetPath) ? Results.Text(File.ReadAllText(datasetPath), "application/json") : Results.NotFound();
        }

        string path = Path.Combine(bundlesDir, fileName);
        using (var dataset = JsonDocument.Parse(File.ReadAllText(datasetPath)))
        {
            foreach (var bundle in dataset.RootElement.GetProperty("bundleInfoList").EnumerateArray())
            {
                if (bundle.GetProperty("fileName").GetString() == fileName && File.Exists(path))
                {
                    return Results.File(File.ReadAllBytes(path), "application/octet-stream");
                }
            }
        }
        return Results.NotFound();
    }
}
