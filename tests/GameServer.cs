using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

/// <summary>
/// Runs the game server stand-in on a free loopback port while a test uses it, and points
/// GAME_SERVER_URL at it.
/// </summary>
public sealed class GameServer : IDisposable
{
    readonly WebApplication _app;

    public GameServer(params string[] args)
    {
        _app = GameServerHost.Build(new[] { "--urls", "http://127.0.0.1:0" }.Concat(args).ToArray());
        _app.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", _app.Urls.First());
    }

    public void Dispose()
    {
        _app.StopAsync().Wait();
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
    }
}
