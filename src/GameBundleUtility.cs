using System;

/// <summary>
/// Helpers for showing game bundle data.
/// </summary>
public static class GameBundleUtility
{
	private static readonly string[] SizeSuffixes = { "B", "KB", "MB", "GB", "TB" };

	/// <summary>
	/// Formats a byte count in the largest unit of 1024 that keeps it at 1 or more, with at most
	/// one decimal: 512 gives "512 B", 1536 gives "1.5 KB", 4500000000 gives "4.2 GB".
	/// </summary>
	public static string BytesToString(long bytes)
	{
		double value = bytes;
		int unit = 0;

		while (Math.Round(value, 1) >= 1024 && unit < SizeSuffixes.Length - 1)
		{
			value /= 1024;
			unit++;
		}

		return Math.Round(value, 1).ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + " " + SizeSuffixes[unit];
	}
}
