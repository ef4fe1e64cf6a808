/*
 * An interactable chest that, when collected, gives its reward, shows the reward panel, optionally
 * spawns an effect and then deactivates. With oneTimeOnly set, collection is recorded in level
 * data under id, and Start hides a chest that was already collected. isCollected also blocks
 * further interaction.
 */
using UnityEngine;

/// <summary>
/// 보물 상자.
/// </summary>
public class TreasureChest : GenericInterctableObject
{
	public string id;
	public bool isCollected { get; protected set; }

	public bool oneTimeOnly = true;

	public Reward reward;

	public Transform collectedEffectPrefab;
	public Vector3 collectedEffectOffset;

	private void Reset()
	{
		ResetId();
	}

	[ContextMenu("Reset ID")]
	private void ResetId()
	{
		// The id is built from the current time through DateTimeHelper. It is set when the
		// component is reset in the editor, or on demand from the context menu.
		id = DateTimeHelper.ConvertDateTimeToUnixTimestamp(System.DateTime.Now).ToString();
	}

	protected virtual void Start()
	{
		isCollected = GameDataManager.gameData.levelObjectRecord.IsTreasureChestCollected(id);
		if (oneTimeOnly && isCollected)
			Deactivate();
	}

	public virtual void Collect()
	{
		isCollected = true;

		// 보상을 준다.
		RewardManager.GiveReward(reward);

		if (oneTimeOnly)
			GameDataManager.gameData.levelObjectRecord.RecordCollectedTreasureChest(id);

		// 보상 획득 UI
		GameUIManager.instance.itemRewardPanel.Show(reward);

		if(collectedEffectPrefab != null)
			ObjectPool.Spawn(collectedEffectPrefab, transform.position + collectedEffectOffset);

		// 소모성 아이템이 보상으로 추가되었을 경우...
		if(reward.type == RewardType.ConsumableItem)
		{
			// A consumable reward makes the in-game item menu rebuild its list, if that menu
			// exists.
			if(UIViewSingleton<InGameItemMenuController>.instance != null)
			{
				UIViewSingleton<InGameItemMenuController>.instance.ShouldRegenerateListItems();
			}
		}


		Deactivate();
	}

	public virtual void Deactivate()
	{
		gameObject.SetActive(false);
	}

	public override bool CanInteract(InteractableObjectHandler handler)
	{
		if (isCollected)
			return false;

		return base.CanInteract(handler);
	}

	public override void OnInteractionButtonDown()
	{
		if (isCollected)
			return;

		Collect();
	}
}
