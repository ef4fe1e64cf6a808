using System.Collections;

using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Asks before downloading game bundles, then downloads them one by one from the game server with
/// the overall progress on a meter. Each finished bundle is installed at once, so cancelling keeps
/// the ones already done. A failed download ends the batch like a cancel.
/// </summary>
public class AssetBundleDownloadPanelController : MonoBehaviour
{
	public Text textMessage;
	public GameObject promptPanel;
	public GameObject downloadPanel;
	public Text textDownloadingTitle;
	public ProgressMeter progressMeter;

	private GameBundleInfo[] bundles;
	private WWW www;



	public event System.Action DownloadCancelledEvent;
	public event System.Action AllDownloadCompletedEvent;



	public void ShowWithPrompt(string message, GameBundleInfo[] bundles)
	{
		this.bundles = bundles;

		textMessage.text = message;
		promptPanel.SetActive(true);
		downloadPanel.SetActive(false);
		gameObject.SetActive(true);
	}


	public void ConfirmDownload()
	{
		promptPanel.SetActive(false);
		downloadPanel.SetActive(true);

		StartCoroutine(DownloadBundles());
	}


	/// <summary>
	/// Works both at the prompt and during the download.
	/// </summary>
	public void CancelDownload()
	{
		StopAllCoroutines();
		Finish(DownloadCancelledEvent);
	}


	IEnumerator DownloadBundles()
	{
		progressMeter.progress = 0.0f;

		for(int i = 0; i < bundles.Length; ++i)
		{
			GameBundleInfo bundle = bundles[i];
			textDownloadingTitle.text = bundle.title;

			www = new WWW(string.Format(GameServerAPI.GameBundleFileUrlFormat, bundle.fileName));

			while(!www.isDone)
			{
				progressMeter.progress = (i + www.progress) / bundles.Length;
				yield return null;
			}

			if(!string.IsNullOrEmpty(www.error))
			{
				Debug.LogWarning("Download game bundle failed: " + www.error);
				Finish(DownloadCancelledEvent);
				yield break;
			}

			GameBundleManager.instance.InstallBundle(bundle, www.bytes);
			www.Dispose();
			www = null;

			progressMeter.progress = (float)(i + 1) / bundles.Length;
		}

		Finish(AllDownloadCompletedEvent);
	}


	void Finish(System.Action finishedEvent)
	{
		if(www != null)
		{
			www.Dispose();
			www = null;
		}

		gameObject.SetActive(false);

		if(finishedEvent != null)
		{
			finishedEvent();
		}
	}
}
