using System;

/// <summary>
/// An achievement as the Facebook Graph API knows it.
/// </summary>
[Serializable]
public class FacebookAchievement
{
	public string id;
}
