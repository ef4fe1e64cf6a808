using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the achievements screen. After Facebook login it fetches the user's achievements behind a
/// loading view, then posts any achievements cached as unpublished. Once every post has answered,
/// it builds the item list and closes the loading view. When login is skipped, the list is built
/// straight away in Start. A selected list item is passed on to the details panel. Subscriptions
/// are made in OnEnable and dropped in OnDisable.
/// </summary>
public class AchievementPanelController : MonoBehaviour
{
	public FacebookLoginPanelController facebookLoginPanelController;
	public AchievementItemListController achievementItemListController;
	public AchievementDetailsPanelController achievementDetailsPanelController;
	public LoadingViewController loadingViewController;

	/// <summary>
	/// Counts post replies, successful or failed, for the current batch of unpublished
	/// achievements.
	/// </summary>
	int publishedUserAchievementCount = 0;
	List<FacebookAchievement> unpublishedUserAchievements;

	void OnEnable()
	{
		FacebookGameServicesManager.PostUserAchievementCompletedEvent += OnPostUserAchievementCompleted;
		FacebookGameServicesManager.GetUserAchievementsCompletedEvent += OnGetUserAchievementsCompleted;
		facebookLoginPanelController.LoginCompletedEvent += OnFacebookLoginCompleted;
		achievementItemListController.ListItemSelectedEvent += OnListItemSelected;
	}

	void Start()
	{
		// If Facebook login is skipped, proceed to post unpublished achievements immediately
		if (facebookLoginPanelController.skipLogin)
		{
			// Calling the completion step directly builds the list without fetching or posting
			// anything.
			OnPostUnpublishedUserAchievementsCompleted();
		}
	}

	void OnDisable()
	{
		FacebookGameServicesManager.PostUserAchievementCompletedEvent -= OnPostUserAchievementCompleted;
		FacebookGameServicesManager.GetUserAchievementsCompletedEvent -= OnGetUserAchievementsCompleted;
		facebookLoginPanelController.LoginCompletedEvent -= OnFacebookLoginCompleted;
		achievementItemListController.ListItemSelectedEvent -= OnListItemSelected;
	}

	void OnFacebookLoginCompleted()
	{
		if (facebookLoginPanelController.skipLogin)
		{
			return;
		}

		GetUserAchievements();
	}

	public void GetUserAchievements()
	{
		FacebookGameServicesManager.GetUserAchievements();
		loadingViewController.Show();
		loadingViewController.ChangeState(LoadingViewController.State.Loading);
	}

	void OnGetUserAchievementsCompleted(List<FacebookAchievement> userAchievements)
	{
		// A null list means the fetch failed. The loading view switches to its failed state and
		// the list is not built.
		if (userAchievements != null)
		{
			// Check if there are unpublished/unsynced user achievements and attempt to post them; for example, killing an enemy without internet connection
			PostUnpublishedUserAchievements();
		}
		else
		{
			loadingViewController.ChangeState(LoadingViewController.State.Failed);
		}
	}

	/// <summary>
	/// Posts unpublished cached achievements, e.g. killing an enemy without internet connection
	/// </summary>
	void PostUnpublishedUserAchievements()
	{
		unpublishedUserAchievements = FacebookGameServicesManager.GetUnpublishedUserAchievements();
		// With nothing to post, the list is built at once instead of waiting for replies.
		if (unpublishedUserAchievements == null || unpublishedUserAchievements.Count == 0)
		{
			OnPostUnpublishedUserAchievementsCompleted();
		}
		else
		{
			// Reset for each batch. Every reply to a PostUserAchievement call increments it in
			// OnPostUserAchievementCompleted.
			publishedUserAchievementCount = 0;
			foreach (var achievement in unpublishedUserAchievements)
			{
				FacebookGameServicesManager.PostUserAchievement(achievement.id);
				Debug.Log("Post unpublished achievement: " + achievement.id);
			}
		}
	}

	void OnPostUserAchievementCompleted(bool result, string id)
	{
		// Post results are ignored when no batch of unpublished achievements is pending.
		if (unpublishedUserAchievements == null || unpublishedUserAchievements.Count == 0)
		{
			return;
		}

		if (result)
		{
			// Add achievement to published list
			FacebookGameServicesManager.AddPublishedUserAchievement(id);
			Debug.Log("Successfully posting unpublished achievement: " + id);
		}
		else
		{
			Debug.Log("Failed posting unpublished achievement: " + id);
		}

		publishedUserAchievementCount++;
		// With three unpublished achievements, the list is built after the third reply, however
		// many succeeded. Clearing the batch makes later replies return early.
		if (publishedUserAchievementCount >= unpublishedUserAchievements.Count)
		{
			unpublishedUserAchievements = null;
			OnPostUnpublishedUserAchievementsCompleted();
		}
	}

	void OnPostUnpublishedUserAchievementsCompleted()
	{
		achievementItemListController.Initialize(AchievementManager.achievementDataList);

		loadingViewController.ChangeState(LoadingViewController.State.Loaded);
		loadingViewController.Close();
	}

	void OnListItemSelected(AchievementListItem listItem)
	{
		achievementDetailsPanelController.UpdateDetails(listItem);
	}
}
