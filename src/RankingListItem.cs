/*
 * Shows one ranking row as a Button with name, score, rank and user picture. UpdateContent fills
 * the texts from its ScoreInfo and styles the row with a template chosen by rank, then overlays
 * the current-user template when the score is the player's own. The picture starts as a
 * placeholder and loads one second after Initialize, or after re-enabling if no texture arrived,
 * either from the manager's cache or by request. The isSelected setter shows or hides the
 * highlight and fades it in when selected.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;



public class RankingListItem : Button
{
	[Header("Components")]
	public Text textName;
	public Text textScore;
	public Text textRank;
	public RawImage imagePicture;

	[Space(8)]
	public Texture2D picturePlaceholderTexture;

	[Space(8)]
	public Image topRankGradient;
	public Image currentUserScoreOutline;
	public Image selectionHighlight;

	[Header("Templates")]
	public ItemTemplate_Rank template_rank1;
	public ItemTemplate_Rank template_rank2;
	public ItemTemplate_Rank template_rank3;
	public ItemTemplate_Rank template_rankDefault;

	public ItemTemplate_User template_currentUser;
	public ItemTemplate_User template_userDefault;

	[Space(8)]
	public string undefinedRankString = "-";

	[Header("Other")]
	public CanvasGroup canvasGroup;


	/// <summary>
	/// A null pictureTexture means no picture has arrived yet; OnEnable uses this to decide whether
	/// to try again.
	/// </summary>
	private bool _isSelected;
	private Texture2D pictureTexture;



	public bool isSelected
	{
		get { return _isSelected; }
		set
		{
			_isSelected = value;
			selectionHighlight.gameObject.SetActive(_isSelected);

			// Alpha is reset to 0 and faded to 1 over 0.3 s, so each selection replays the fade;
			// deselecting only hides the highlight.
			if(_isSelected)
			{
				Color color = selectionHighlight.color;
				color.a = 0.0f;
				selectionHighlight.color = color;

				selectionHighlight.DOFade(1.0f, 0.3f);
			}
		}
	}

	public ScoreInfo scoreInfo { get; private set; }
	public bool belongsToCurrentUser { get; private set; }



		
	protected override void OnEnable()
	{
		base.OnEnable();

		// Deactivating a GameObject stops its coroutines, so a delayed load started by Initialize
		// may have been cut off; this restarts it. It is skipped before Initialize, while
		// scoreInfo is still null.
		if(pictureTexture == null)
		{
			imagePicture.texture = picturePlaceholderTexture;

			if(scoreInfo != null)
			{
				StartCoroutine(DelayLoadUserPicture());
			}
		}
	}
		

	public void Initialize(ScoreInfo scoreInfo)
	{
		this.scoreInfo = scoreInfo;
		UpdateContent();

		StartCoroutine(DelayLoadUserPicture());
	}


	public void UpdateContent()
	{
		textName.text = scoreInfo.userName;
		textScore.text = scoreInfo.score.ToString();
		// A rank of 0 or below shows undefinedRankString, which is "-" by default.
		textRank.text = scoreInfo.rank <= 0 ? undefinedRankString : scoreInfo.rank.ToString();


		ItemTemplate_Rank template = template_rankDefault;

		// Ranks 1 to 3 get their own templates, and any other rank, including 0, uses the default.
		if(scoreInfo.rank == 1)
			template = template_rank1;
		else if(scoreInfo.rank == 2)
			template = template_rank2;
		else if(scoreInfo.rank == 3)
			template = template_rank3;


		ApplyTemplate_Rank(template);



		belongsToCurrentUser = FacebookGameServicesManager.IsCurrentUserScore(scoreInfo);

		// Applied after the rank template, so the user template's text color replaces the rank
		// colors on the player's own row.
		if(belongsToCurrentUser)
		{
			ApplyTemplate_User(belongsToCurrentUser ? template_currentUser : template_userDefault);
		}
	}


	void ApplyTemplate_Rank(ItemTemplate_Rank template)
	{
		textName.color = template.textColor;
		textScore.color = template.textColor;
		textRank.color = template.textColor;

		// The rank template also sets the highlight color; the isSelected setter changes only its
		// alpha and keeps that color.
		topRankGradient.gameObject.SetActive(template.showTopRankGradient);
		topRankGradient.color = template.topRankGradientColor;

		selectionHighlight.color = template.highlightColor;
	}


	void ApplyTemplate_User(ItemTemplate_User template)
	{
		textName.color = template.textColor;
		textScore.color = template.textColor;
		textRank.color = template.textColor;

		currentUserScoreOutline.gameObject.SetActive(template.showCurrentUserScoreOutline);
		currentUserScoreOutline.color = template.currentUserScoreOutlineColor;
	}



	IEnumerator DelayLoadUserPicture()
	{
		yield return new WaitForSeconds(1);

		LoadUserPicture();
	}


	void LoadUserPicture()
	{
		if(scoreInfo == null)
			return;


		// A cached texture is used directly; otherwise the manager is asked to load it and call
		// OnPictureTextureLoaded.
		Texture2D texture = FacebookGameServicesManager.GetCachedUserPicture(scoreInfo.userId);

		if(texture != null)
		{
			pictureTexture = texture;
			UpdateImagePicture();
		}
		else
		{
			FacebookGameServicesManager.LoadUserPicture(scoreInfo.userId, OnPictureTextureLoaded);
		}
	}


	void OnPictureTextureLoaded(Texture2D texture)
	{
		// The previous texture goes to the manager's DestroyCachedPictureTexture before it is
		// replaced, so the row holds only one texture at a time.
		if(pictureTexture != null)
		{
			FacebookGameServicesManager.DestroyCachedPictureTexture(pictureTexture);
		}

		pictureTexture = texture;

		UpdateImagePicture();
	}


	void UpdateImagePicture()
	{
		if(imagePicture == null)
			return;

		// Falls back to the placeholder while no texture is held.
		if(pictureTexture != null)
		{
			imagePicture.texture = pictureTexture;
		}
		else
		{
			imagePicture.texture = picturePlaceholderTexture;
		}
	}



	/// <summary>
	/// Serializable so each rank's look can be set in the inspector; every color defaults to white.
	/// </summary>
	[System.Serializable]
	public class ItemTemplate_Rank
	{
		public bool showTopRankGradient;
		public Color textColor = Color.white;

		[Space(8)]
		public Color topRankGradientColor = Color.white;
		public Color highlightColor = Color.white;
	}


	[System.Serializable]
	public class ItemTemplate_User
	{
		public bool showCurrentUserScoreOutline;
		public Color textColor = Color.white;

		public Color currentUserScoreOutlineColor = Color.white;
	}
}
