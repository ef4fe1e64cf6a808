/*
 * Shows a reward's name in a shared panel. instance returns the cached panel, else one from the
 * scene, else a new one from the "UI/RewardPanel" prefab. Show(Reward) stores the reward and sets
 * the text before opening, and ShakePanel shakes the panel transform using the inspector's
 * duration, strength and vibrato.
 */
using UnityEngine;
using UnityEngine.UI;


using DG.Tweening;



public class RewardPanelController : UIViewController
{
	const string RewardPanelPrefabInResources = "UI/RewardPanel";


	protected static RewardPanelController _instance;


	public static RewardPanelController instance
	{
		get
		{
			if(_instance == null)
			{
				// Search scene
				_instance = (RewardPanelController)FindObjectOfType(typeof(RewardPanelController));

				// Create instance from prefab
				if(_instance == null)
				{
					GameObject prefab = Resources.Load<GameObject>(RewardPanelPrefabInResources);
					GameObject o = Instantiate(prefab);

					_instance = o.GetComponent<RewardPanelController>();
				}
			}

			return _instance;
		}
	}


	public Text textReward;

	public Transform panel;
	public float panelShakeDuration = 0.5f;
	public float panelShakeStrength = 20;
	public int panelShakeVibrato = 20;



	public Reward reward { get; private set; }



	public void Show(Reward reward)
	{
		this.reward = reward;

        // The text is set before the base Show, so the panel opens already showing the reward
        // name.
        textReward.text = RewardManager.GetRewardName(reward);

		Show();
	}


    void ShakePanel()
    {
        panel.DOShakePosition(panelShakeDuration, panelShakeStrength, panelShakeVibrato);
    }
}
