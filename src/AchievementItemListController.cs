using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Builds a scrolling list of achievement items from a data list, animates them in one after
/// another, and keeps a single item selected. Initialize destroys any previous items, selects the
/// first one, and resets the scroll to the top after one fixed update. Selections are reported
/// through ListItemSelectedEvent, which the details panel relies on. A click on an item is mapped
/// to its index in listItems and goes through the same selection path.
/// </summary>
public class AchievementItemListController : MonoBehaviour
{
	public ScrollRect scroller;
	public Transform itemContainer;
	public AchievementListItem listItemPrefab;
	public List<AchievementListItem> listItems { get; private set; } = new List<AchievementListItem>();
	public AchievementListItem selectedListItem { get; private set; }
	public event System.Action<AchievementListItem> ListItemSelectedEvent;

	public float listItemsTransitionInterval = 0.1f;
	public float listItemsTransitionDuration = 0.2f;
	public float listItemsTransitionSlideOffset = 100f;

	IList<AchievementData> achievementDataList;
	Sequence listItemsTransitionSequence;

	public void Initialize(IList<AchievementData> achievementDataList)
	{
		this.achievementDataList = achievementDataList;
		GenerateListItems();
		SelectListItem(0);
		StartCoroutine(DelayResetScroller());
	}

	public void UpdateList()
	{
		for (int i = 0; i < listItems.Count; i++)
		{
			listItems[i].UpdateContent();
		}
	}

	IEnumerator DelayResetScroller()
	{
		yield return new WaitForFixedUpdate();
		scroller.verticalNormalizedPosition = 1f;
	}

	void GenerateListItems()
	{
		// Clean up existing list items
		for (int i = 0; i < listItems.Count; i++)
		{
			Destroy(listItems[i].gameObject);
		}
		listItems.Clear();

		for (int i = 0; i < achievementDataList.Count; i++)
		{
			CreateListItem(achievementDataList[i]);
		}

		// Animate list items to appear one-by-one on a timer
		if (listItemsTransitionSequence != null)
		{
			// Stops a sequence left running by an earlier call before a new one is built over the
			// fresh items.
			listItemsTransitionSequence.Kill(false);
		}
		listItemsTransitionSequence = DOTween.Sequence();
		for (int i = 0; i < listItems.Count; i++)
		{
			var listItem = listItems[i];
			listItem.canvasGroup.alpha = 0f;
			// Item i starts at i times the interval. With the defaults of 0.1 and 0.2, the third
			// item (i = 2) fades in from 0.2 to 0.4 seconds.
			listItemsTransitionSequence.Insert(i * listItemsTransitionInterval, listItem.canvasGroup.DOFade(1f, listItemsTransitionDuration));
			// From() makes the item slide from its x plus the offset back to its current position,
			// for example from 100 units to the right.
			listItemsTransitionSequence.Insert(i * listItemsTransitionInterval, listItem.transform.DOLocalMoveX(listItem.transform.localPosition.x + listItemsTransitionSlideOffset, listItemsTransitionDuration).From());
		}
	}

	void CreateListItem(AchievementData achievementData)
	{
		var newListItem = Instantiate<AchievementListItem>(listItemPrefab);
		newListItem.Initialize(achievementData);
		listItems.Add(newListItem);

		newListItem.transform.SetParent(itemContainer, false);
		newListItem.onClick.AddListener(() =>
		{
			OnListItemClicked(newListItem);
		});
	}

	void SelectListItem(int index)
	{
		// An empty list, or an item that is not found (IndexOf gives -1), selects nothing and
		// raises no event.
		if (index < 0 || index >= listItems.Count)
		{
			return;
		}

		selectedListItem = listItems[index];
		selectedListItem.isSelected = true;

		for (int i = 0; i < listItems.Count; i++)
		{
			// Every other item is cleared, so at most one item shows its highlight.
			if (listItems[i] != selectedListItem)
			{
				listItems[i].isSelected = false;
			}
		}

		if (ListItemSelectedEvent != null)
		{
			ListItemSelectedEvent(selectedListItem);
		}
	}

	void OnListItemClicked(AchievementListItem listItem)
	{
		var index = listItems.IndexOf(listItem);
		SelectListItem(index);
	}
}
