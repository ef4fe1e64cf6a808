/*
 * Gives one shared rewarded-ad panel: instance returns the cached panel, else one found in the
 * scene, else a new one instantiated from the "UI/RewardedAdPanel" prefab.
 */
using UnityEngine;
using UnityEngine.UI;




public class RewardedAdPanelController : UIViewController
{
	const string RewardedAdPanelPrefabInResources = "UI/RewardedAdPanel";


	protected static RewardedAdPanelController _instance;

	public static RewardedAdPanelController instance
	{
		get
		{
			if(_instance == null)
			{
				// Search scene
				_instance = (RewardedAdPanelController)FindObjectOfType(typeof(RewardedAdPanelController));

				// Create instance from prefab
				if(_instance == null)
				{
					GameObject prefab = Resources.Load<GameObject>(RewardedAdPanelPrefabInResources);
					GameObject o = Instantiate(prefab);

					_instance = o.GetComponent<RewardedAdPanelController>();
				}
			}

			return _instance;
		}
	}
}
