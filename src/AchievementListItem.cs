using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// A button-based list entry for one achievement. It shows either hidden or revealed content, and
/// when revealed it shows a claimed icon, a completed icon, or a progress percentage, in that order
/// of priority. Completion and reveal state are read once in Initialize. UpdateContent rereads only
/// the claim state from game data.
/// </summary>
public class AchievementListItem : Button
{
	public Text textName;
	public Text textDescription;
	public Text textProgress;
	public Image selectionHighlight;
	public GameObject iconCompleted;
	public GameObject iconClaimed;
	public GameObject normalContent;
	public GameObject hiddenContent;
	public CanvasGroup canvasGroup;

	public AchievementData achievementData { get; private set; }
	public bool isCompleted { get; private set; }
	public bool isRevealed { get; private set; }

	bool _isSelected = false;

	public bool isSelected
	{
		get
		{
			return _isSelected;
		}
		set
		{
			_isSelected = value;
			selectionHighlight.gameObject.SetActive(_isSelected);
			// Selecting restarts the highlight at zero alpha and fades it in over 0.3 seconds.
			// Deselecting only hides it.
			if (_isSelected)
			{
				var color = selectionHighlight.color;
				color.a = 0f;
				selectionHighlight.color = color;
				selectionHighlight.DOFade(1f, 0.3f);
			}
		}
	}

	public void Initialize(AchievementData achievementData)
	{
		this.achievementData = achievementData;
		isCompleted = FacebookGameServicesManager.IsAchievementCompletedByCurrentUser(achievementData.id);
		isRevealed = AchievementManager.IsAchievementRevealed(achievementData.id);
		UpdateContent();
	}

	public void UpdateContent()
	{
		normalContent.SetActive(isRevealed);
		hiddenContent.SetActive(!isRevealed);

		if (isRevealed)
		{
			textName.text = achievementData.name;
			textDescription.text = achievementData.formattedDescription;

			var isRewardClaimed = GameDataManager.gameData.IsAchievementRewardClaimed(achievementData.id);
			if (isRewardClaimed)
			{
				iconClaimed.SetActive(true);
				iconCompleted.SetActive(false);
				textProgress.gameObject.SetActive(false);
			}
			else if (isCompleted)
			{
				iconClaimed.SetActive(false);
				iconCompleted.SetActive(true);
				textProgress.gameObject.SetActive(false);
			}
			else
			{
				iconClaimed.SetActive(false);
				iconCompleted.SetActive(false);
				textProgress.gameObject.SetActive(true);

				var achievementObject = AchievementManager.GetAchievementObject(achievementData.id);
				var progressPercent = achievementObject.GetCurrentProgressPercent();
				// The fraction is scaled and truncated, so 0.457 shows as 45%.
				textProgress.text = string.Format("{0}%", (int)(progressPercent * 100f));
			}
		}
	}
}
