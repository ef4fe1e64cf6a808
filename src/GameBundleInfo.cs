using System;

using UnityEngine;



/// <summary>
/// One downloadable game bundle as the game server's dataset lists it. Its state comes from the
/// dataset, the record of installed bundles and the app's version.
/// </summary>
[Serializable]
public class GameBundleInfo
{
	public string name;
	public string title;
	public int version;
	public long size;
	public string fileName;
	public string minAppVersion;



	public string formattedSize
	{
		get { return GameBundleUtility.BytesToString(size); }
	}


	/// <summary>
	/// True when the bundle is not installed or an older version of it is.
	/// </summary>
	public bool shouldDownload
	{
		get
		{
			GameBundleManager.InstalledGameBundle installed = GameBundleManager.instance.GetInstalledBundle(name);
			return installed == null || installed.version < version;
		}
	}


	/// <summary>
	/// True when this app is recent enough for the version offered.
	/// </summary>
	public bool hasCompatibleDownload
	{
		get { return IsAppVersionAtLeast(minAppVersion); }
	}


	/// <summary>
	/// For an installed bundle, whether this app is recent enough for the installed version;
	/// otherwise whether it is for the version offered.
	/// </summary>
	public bool isCompatibleWithCurrentApp
	{
		get
		{
			GameBundleManager.InstalledGameBundle installed = GameBundleManager.instance.GetInstalledBundle(name);
			return installed != null ? IsAppVersionAtLeast(installed.minAppVersion) : hasCompatibleDownload;
		}
	}



	/// <summary>
	/// Compares dotted versions part by part, missing parts counting as 0: "1.10" is above "1.9",
	/// "1.0" equals "1.0.0".
	/// </summary>
	static bool IsAppVersionAtLeast(string requiredVersion)
	{
		if (string.IsNullOrEmpty(requiredVersion))
			return true;

		string[] app = Application.version.Split('.');
		string[] required = requiredVersion.Split('.');

		for (int i = 0; i < Math.Max(app.Length, required.Length); ++i)
		{
			int appPart = i < app.Length ? int.Parse(app[i]) : 0;
			int requiredPart = i < required.Length ? int.Parse(required[i]) : 0;

			if (appPart != requiredPart)
				return appPart > requiredPart;
		}

		return true;
	}
}
