using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Shows one score in detail: the user's name, score and rank.
/// </summary>
public class RankingDetailsPanelController : MonoBehaviour
{
	public Text textName;
	public Text textScore;
	public Text textRank;

	public string undefinedRankString = "-";



	public ScoreInfo scoreInfo { get; private set; }



	public void Show()
	{
		gameObject.SetActive(true);
	}


	public void UpdateDetails(ScoreInfo scoreInfo)
	{
		this.scoreInfo = scoreInfo;

		textName.text = scoreInfo.userName;
		textScore.text = scoreInfo.score.ToString();
		textRank.text = scoreInfo.rank <= 0 ? undefinedRankString : scoreInfo.rank.ToString();
	}
}
