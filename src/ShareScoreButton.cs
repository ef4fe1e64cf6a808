/*
 * On a click of the Button on the same object, sends a Facebook app request whose message is
 * messageFormat filled with the details panel's score; it does nothing while that panel holds no
 * score.
 */
using UnityEngine;
using UnityEngine.UI;

using Facebook.Unity;



public class ShareScoreButton : MonoBehaviour
{
	public string messageFormat;
	public string title;

	public RankingDetailsPanelController rankingDetailsPanelController;

	private Button button;


	void Awake()
	{
		button = GetComponent<Button>();
		button.onClick.AddListener(OnButtonClick);
	}


	void OnButtonClick()
	{
		ScoreInfo scoreInfo = rankingDetailsPanelController.scoreInfo;

		if(scoreInfo == null)
			return;

    	// The format's {0} receives the score.
    	string message = string.Format(messageFormat, scoreInfo.score);
    	FB.AppRequest(message, null, null, null, null, string.Empty, title, null);
	}
}
