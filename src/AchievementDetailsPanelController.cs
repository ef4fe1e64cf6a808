/*
 * Shows the details of the selected achievement list item: its name, or a placeholder while it is
 * hidden, a badge sprite, a looping glow once the reward is claimed, and the share and claim
 * buttons. Claiming records the claim in game data and opens the reward panel. When that panel
 * starts closing, the details and the list item are refreshed so the claimed state appears.
 * UpdateDetails does nothing until a list item has been set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AchievementDetailsPanelController : MonoBehaviour
{
	public Text textName;
	public Image iconBadge;
	public Image iconBadgeGlow;

	public Sprite iconBadgeSpriteNormal;
	public Sprite iconBadgeSpriteCompleted;

	public Button buttonShare;
	public Button buttonClaim;

	public AnimationCurve iconBadgeGlowTweenCurve;
	public float iconBadgeGlowTweenDuration = 0.5f;
	public float iconBadgeGlowFadeOutDuration = 0.3f;

	public string hiddenAchievementName = "?";

	public AchievementListItem selectedAchievementListItem { get; private set; }

	/// <summary>
	/// Starts blank so nothing shows before a list item is selected. The share button is optional
	/// and may be left unassigned.
	/// </summary>
	void Awake()
	{
		textName.text = string.Empty;
		iconBadge.gameObject.SetActive(false);
		buttonClaim.gameObject.SetActive(false);

		if (buttonShare != null)
		{
			buttonShare.gameObject.SetActive(false);
		}
	}

	public void UpdateDetails(AchievementListItem listItem)
	{
		selectedAchievementListItem = listItem;
		UpdateDetails();
	}

	public void UpdateDetails()
	{
		if (selectedAchievementListItem == null)
		{
			return;
		}

		if (selectedAchievementListItem.isRevealed)
		{
			textName.text = selectedAchievementListItem.textName.text;
		}
		else
		{
			textName.text = hiddenAchievementName;
		}

		var isCompleted = selectedAchievementListItem.isCompleted;
		var isRewardClaimed = GameDataManager.gameData.IsAchievementRewardClaimed(selectedAchievementListItem.achievementData.id);

		iconBadge.gameObject.SetActive(true);
		// The completed sprite needs both completion and a claimed reward. A completed but
		// unclaimed achievement keeps the normal sprite.
		iconBadge.sprite = (isCompleted && isRewardClaimed) ? iconBadgeSpriteCompleted : iconBadgeSpriteNormal;
		if (isRewardClaimed)
		{
			ShowIconBadgeGlow();
		}
		else
		{
			HideIconBadgeGlow();
		}

		if (buttonShare != null)
		{
			buttonShare.gameObject.SetActive(isCompleted);
		}

		ToggleButtonClaim();
	}

	/// <summary>
	/// True only for a completed achievement that has a reward which has not been claimed yet.
	/// </summary>
	bool CanClaimReward()
	{
		var data = selectedAchievementListItem.achievementData;
		return selectedAchievementListItem.isCompleted && data.reward != null && !GameDataManager.gameData.IsAchievementRewardClaimed(data.id);
	}

	void ToggleButtonClaim()
	{
		buttonClaim.gameObject.SetActive(CanClaimReward());
	}

	public void ClaimReward()
	{
		if (!CanClaimReward())
		{
			return;
		}

		var achievementData = selectedAchievementListItem.achievementData;
		// The claim is recorded before the panel opens, so a repeated call returns early at the
		// CanClaimReward check.
		GameDataManager.gameData.ClaimAchievementReward(achievementData.id);

		// The handler unsubscribes itself on its first call, so each claim refreshes the details
		// and the list item once.
		RewardPanelController.instance.ViewStartClosingEvent += OnRewardPanelControllerViewStartClosing;
		RewardPanelController.instance.Show(achievementData.reward);
	}

	void OnRewardPanelControllerViewStartClosing()
	{
		RewardPanelController.instance.ViewStartClosingEvent -= OnRewardPanelControllerViewStartClosing;

		UpdateDetails();
		selectedAchievementListItem.UpdateContent();
	}

	public void Share()
	{
	}

	void ShowIconBadgeGlow()
	{
		// Kills earlier glow tweens without completing them, so a pending fade-out cannot
		// deactivate the glow after it is shown again.
		DOTween.Kill(iconBadgeGlow, false);

		iconBadgeGlow.gameObject.SetActive(true);

		var color = iconBadgeGlow.color;
		color.a = 0f;
		iconBadgeGlow.color = color;

		// Tween glow opacity
		iconBadgeGlow.DOFade(1f, iconBadgeGlowTweenDuration)
			.SetEase(iconBadgeGlowTweenCurve)
			.SetLoops(-1);
	}

	void HideIconBadgeGlow()
	{
		DOTween.Kill(iconBadgeGlow, false);

		// Tween glow opacity
		iconBadgeGlow.DOFade(0f, iconBadgeGlowFadeOutDuration)
			.OnComplete(() =>
			{
				iconBadgeGlow.gameObject.SetActive(false);
			});
	}
}
