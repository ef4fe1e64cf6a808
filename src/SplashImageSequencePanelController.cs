/*
 * Reveals several images one at a time. All are hidden at once, then after initialDelay each fades
 * in, in array order, only after the previous fade finishes. They all stay visible, and after
 * nextSceneDelay it loads nextSceneName if one is set.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;

using DG.Tweening;



public class SplashImageSequencePanelController : MonoBehaviour
{
	public Image[] images;

	public string nextSceneName;

	public float initialDelay = 1.0f;
	public float fadeDuration = 0.5f;
	public float nextSceneDelay = 1.0f;




	void Start()
	{
		StartCoroutine(Play());
	}


    IEnumerator Play()
    {
		// Alphas are zeroed before the first yield so no image shows during the initial delay.
		for(int i = 0; i < images.Length; ++i)
		{
			Image image = images[i];

			Color imageColor = image.color;
			imageColor.a = 0.0f;
			image.color = imageColor;
		}





        yield return new WaitForSeconds(initialDelay);


		for(int i = 0; i < images.Length; ++i)
		{
			Image image = images[i];

			// Fade in
			Tween tween = image.DOFade(1, fadeDuration);
			yield return tween.WaitForCompletion();
		}



		yield return new WaitForSeconds(nextSceneDelay);

		ProceedToNextScene();
	}


	void ProceedToNextScene()
	{
	    if(!string.IsNullOrEmpty(nextSceneName))
	        GameSceneManager.GoToScene(nextSceneName, false);
	}
}
