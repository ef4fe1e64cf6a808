using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using UnityEngine;

/// <summary>
/// Keeps the saved game in a JSON file under Application.persistentDataPath. It is read on first
/// access and written again on each change.
/// </summary>
public static class GameDataManager
{
	const string GameDataFileName = "GameData.json";

	static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions
	{
		IncludeFields = true,
		WriteIndented = true,
		Converters = { new JsonStringEnumConverter() }
	};

	static GameData _gameData;

	static string gameDataFilePath
	{
		get { return Path.Combine(Application.persistentDataPath, GameDataFileName); }
	}

	public static GameData gameData
	{
		get
		{
			if (_gameData == null)
			{
				Load();
			}
			return _gameData;
		}
	}

	static void Load()
	{
		if (File.Exists(gameDataFilePath))
		{
			_gameData = JsonSerializer.Deserialize<GameData>(File.ReadAllText(gameDataFilePath), _jsonOptions);
		}
		else
		{
			_gameData = new GameData();
		}
	}

	public static void Save()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(gameDataFilePath, JsonSerializer.Serialize(gameData, _jsonOptions));
	}
}
