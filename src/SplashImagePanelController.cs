/*
 * Plays splash sprites in turn on one Image. The image is hidden, and after initialDelay each
 * sprite fades in, holds for its duration and fades out, except the last one, which stays visible.
 * Then it loads nextSceneName if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

using DG.Tweening;



[System.Serializable]
public class SplashImageInfo
{
	public Sprite sprite;
	/// <summary>
	/// Seconds the sprite stays fully visible after its fade-in.
	/// </summary>
	public float duration = 1.0f;
}


public class SplashImagePanelController : MonoBehaviour
{
	public Image splashImage;

	public string nextSceneName;

	public float initialDelay = 2.0f;
	public float fadeDuration = 1.0f;
	public SplashImageInfo[] imageInfoList = new SplashImageInfo[0];




	void Start()
	{
		StartCoroutine(Play());
	}


    IEnumerator Play()
    {
		Color imageColor = splashImage.color;
		imageColor.a = 0.0f;
		splashImage.color = imageColor;


		yield return new WaitForSeconds(initialDelay);


		for(int i = 0; i < imageInfoList.Length; ++i)
		{
			splashImage.sprite = imageInfoList[i].sprite;

			// Fade in
			Tween tween = splashImage.DOFade(1, fadeDuration);
			yield return tween.WaitForCompletion();

			yield return new WaitForSeconds(imageInfoList[i].duration);

			// Fade out
			if(i < imageInfoList.Length - 1)
			{
				tween = splashImage.DOFade(0, fadeDuration);
				yield return tween.WaitForCompletion();
			}
		}
    	

		ProceedToNextScene();
	}


	void ProceedToNextScene()
	{
	    if(!string.IsNullOrEmpty(nextSceneName))
	        GameSceneManager.GoToScene(nextSceneName, false);
	}
}
