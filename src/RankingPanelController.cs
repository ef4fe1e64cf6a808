/*
 * Runs the ranking screen. After login completes, or at Start when login is skipped, it posts the
 * player's total completed-level score. Each finished post, whatever its result, triggers a score
 * fetch. The fetched list fills the details panel for the current user's entry and the item list,
 * while the loading view moves between loading, failed and success. Subscriptions to the manager
 * and login-panel events are made in OnEnable and removed in OnDisable.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Facebook.Unity;



public class RankingPanelController : MonoBehaviour
{
	public FacebookLoginPanelController facebookLoginPanelController;

	public LoadingViewController loadingViewController;
	public RankingItemListController rankingItemListController;
	public RankingDetailsPanelController rankingDetailsPanelController;


	/// <summary>
	/// Filled by the GenerateTestScores context-menu command; nothing in this class reads it.
	/// </summary>
	public List<ScoreInfo> testScores;



	public ScoreInfo currentUserScoreInfo { get; private set; }



    [ContextMenu("GenerateTestScores")]
	void GenerateTestScores()
	{
		testScores = new List<ScoreInfo>();

		// Makes 100 entries where entry i gets rank i + 1 and score 1000 − i; for example, i = 0
		// gives rank 1, score 1000, id "0" and name "Player 0".
		for(int i = 0; i < 100; ++i)
		{
			ScoreInfo scoreInfo = new ScoreInfo();

			scoreInfo.rank = i + 1;
			scoreInfo.score = 1000 - i;
			scoreInfo.userId = i.ToString();
			scoreInfo.userName = "Player " + i;

			testScores.Add(scoreInfo);
		}
	}





    void OnEnable()
    {
        // Listen to Facebook events
        FacebookGameServicesManager.PostScoreCompletedEvent += OnPostScoreCompleted;
        FacebookGameServicesManager.GetScoresCompletedEvent += OnGetScoresCompleted;
        facebookLoginPanelController.LoginCompletedEvent += OnFacebookLoginCompleted;
    }


    void Start()
	{
		// With skipLogin the login panel raises its event from its own Start and
		// OnFacebookLoginCompleted ignores it, so the post happens here instead.
		if(facebookLoginPanelController.skipLogin)
		{
			PostScore();
		}
    }


	void OnDisable()
    {
        FacebookGameServicesManager.PostScoreCompletedEvent -= OnPostScoreCompleted;
        FacebookGameServicesManager.GetScoresCompletedEvent -= OnGetScoresCompleted;
        facebookLoginPanelController.LoginCompletedEvent -= OnFacebookLoginCompleted;
    }


    


	void PostScore()
	{
        // Posts the sum of completed level scores to the AllLevels board and shows the loading
        // view until results come back.
        FacebookGameServicesManager.PostScore(GameDataManager.gameData.GetCompletedGameLevelScoreTotal(), LeaderboardType.AllLevels);

        loadingViewController.Show();
        loadingViewController.ChangeState(LoadingViewController.State.Loading);
    }


    public void GetScores()
	{
        FacebookGameServicesManager.GetScores(LeaderboardType.AllLevels);

        loadingViewController.Show();
        loadingViewController.ChangeState(LoadingViewController.State.Loading);
    }


	void OnFacebookLoginCompleted()
	{
		if(facebookLoginPanelController.skipLogin)
			return;

		PostScore();
	}




	void OnPostScoreCompleted(bool result)
    {
        // The post result is ignored, so scores are fetched even after a failed post.
        GetScores();
	}


    void OnGetScoresCompleted(List<ScoreInfo> scoreInfoList)
    {
        // A null list is treated as a failed fetch.
        if(scoreInfoList == null)
        {
            loadingViewController.ChangeState(LoadingViewController.State.LoadingFailed);
        }
        else
        {
            // Note:
            // Need to specifically find current user's FacebookScoreInfo.
            // scoreInfoList contains cached data which may already be out-of-date.
            currentUserScoreInfo = null;
            string currentUserId = FacebookGameServicesManager.GetUserId();

            // The loop does not break, so if several entries match, the last one wins; with no
            // match currentUserScoreInfo stays null and the details panel is not shown.
            for(int i = 0; i < scoreInfoList.Count; ++i)
            {
                if(scoreInfoList[i].userId == currentUserId)
                {
                    currentUserScoreInfo = scoreInfoList[i];
                }
            }


			// Show details panel for current user
			if(currentUserScoreInfo != null)
			{
				rankingDetailsPanelController.Show();
				rankingDetailsPanelController.UpdateDetails(currentUserScoreInfo);
			}


            // Update ranking list
            rankingItemListController.Initialize(scoreInfoList);

            loadingViewController.ChangeState(LoadingViewController.State.Success);
            loadingViewController.Close();
        }
	}


	public void SelectCurrentUserScore()
	{
		// Selecting and scrolling look the entry up in the list's kept entries, so an entry beyond
		// maxItemCount makes both calls do nothing.
		if(currentUserScoreInfo == null)
			return;

		rankingItemListController.SelectListItem(currentUserScoreInfo);
		rankingItemListController.ScrollToItem(currentUserScoreInfo);
	}
}
