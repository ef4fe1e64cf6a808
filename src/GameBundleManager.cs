using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

using UnityEngine;



/// <summary>
/// Downloads the game bundle dataset from the game server and keeps the record of installed
/// bundles, a JSON file under Application.persistentDataPath beside the bundle files.
/// </summary>
public class GameBundleManager : Singleton<GameBundleManager>
{
	private const string InstalledBundleRecordFileName = "InstalledGameBundles.json";

	private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions
	{
		IncludeFields = true,
		WriteIndented = true
	};

	private Dictionary<string, InstalledGameBundle> _installedBundles = new Dictionary<string, InstalledGameBundle>();



	/// <summary>
	/// Null until a download succeeds, and again after one fails.
	/// </summary>
	public static GameBundleDataset downloadedGameBundleDataset { get; private set; }

	/// <summary>
	/// True until the installed record has been read.
	/// </summary>
	public bool isInitializing { get; private set; } = true;



	private static string installedBundleRecordPath
	{
		get { return Path.Combine(Application.persistentDataPath, InstalledBundleRecordFileName); }
	}



	void Awake()
	{
		ReadInstalledBundleRecord();
	}


	void ReadInstalledBundleRecord()
	{
		if (File.Exists(installedBundleRecordPath))
		{
			_installedBundles = JsonSerializer.Deserialize<Dictionary<string, InstalledGameBundle>>(File.ReadAllText(installedBundleRecordPath), _jsonOptions);
		}

		isInitializing = false;
	}


	public IEnumerator DownloadGameBundleDataset()
	{
		downloadedGameBundleDataset = null;

		using (WWW www = new WWW(GameServerAPI.GameBundleDatasetUrl))
		{
			yield return www;

			if (!string.IsNullOrEmpty(www.error))
			{
				Debug.LogWarning("Download game bundle dataset failed: " + www.error);
			}
			else
			{
				try
				{
					downloadedGameBundleDataset = JsonSerializer.Deserialize<GameBundleDataset>(www.text, _jsonOptions);
				}
				catch (JsonException e)
				{
					Debug.LogWarning("Download game bundle dataset failed: " + e.Message);
				}
			}
		}
	}


	/// <summary>
	/// Null when the bundle is not installed.
	/// </summary>
	public InstalledGameBundle GetInstalledBundle(string name)
	{
		InstalledGameBundle installed;
		_installedBundles.TryGetValue(name, out installed);
		return installed;
	}


	/// <summary>
	/// Writes the downloaded bundle file and records its version as installed.
	/// </summary>
	public void InstallBundle(GameBundleInfo bundleInfo, byte[] data)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllBytes(Path.Combine(Application.persistentDataPath, bundleInfo.fileName), data);

		var installed = new InstalledGameBundle();
		installed.version = bundleInfo.version;
		installed.minAppVersion = bundleInfo.minAppVersion;
		_installedBundles[bundleInfo.name] = installed;

		File.WriteAllText(installedBundleRecordPath, JsonSerializer.Serialize(_installedBundles, _jsonOptions));
	}



	[Serializable]
	public class GameBundleDataset
	{
		public GameBundleInfo[] bundleInfoList;
	}


	[Serializable]
	public class InstalledGameBundle
	{
		public int version;
		public string minAppVersion;
	}
}
