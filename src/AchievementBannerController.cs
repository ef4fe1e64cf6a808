/*
 * Fills the achievement banner with the icon and upper-cased name, then shows it. A null icon
 * leaves the earlier sprite in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementBannerController : UIViewController
{
	public Image imageIcon;
	public Text textName;

	public void Show(AchievementId id)
	{
		var sprite = AchievementManager.LoadAchievementIcon(id);
		if (sprite != null)
		{
			imageIcon.sprite = sprite;
		}

		var achievementData = AchievementManager.GetAchievementData(id);
		textName.text = achievementData.name.ToUpper();

		Show();
	}
}
