/*
 * Builds the scrollable ranking list from score entries. Initialize caps the entries, rebuilds the
 * item objects from the prefab, selects the first one and resets the scroll position after a
 * fixed-update wait. New items fade and slide in through one DOTween sequence staggered by index.
 * Selection is single: SelectListItem marks one item, clears the rest and raises
 * ListItemSelectedEvent, and item clicks go through the same path. The ScoreInfo overloads find an
 * index in the kept entry list, so they only match entries that survived the cap in Initialize.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;


using DG.Tweening;



public class RankingItemListController : MonoBehaviour
{
	public ScrollRect scroller;
	public Transform itemContainer;
	public RankingListItem listItemPrefab;

	/// <summary>
	/// maxItemCount caps the entries kept and maxItemCountForTransition caps how many items
	/// animate; the interval and duration are in seconds and the slide offset is in local units.
	/// </summary>
	public int maxItemCount = 30;
	public int maxItemCountForTransition = 10;
	public float listItemsTransitionInterval = 0.1f;
	public float listItemsTransitionDuration = 0.2f;
	public float listItemsTransitionSlideOffset = 100.0f;

	private IList<ScoreInfo> scoreInfoList;
	private List<RankingListItem> _listItems = new List<RankingListItem>();
	private Sequence listItemsTransitionSequence;

	private UnityEngine.UI.Extensions.UI_ScrollRectOcclusion scrollRectOcclusion;



	public event System.Action<RankingListItem> ListItemSelectedEvent;



	public List<RankingListItem> listItems
	{
		get { return _listItems; }
		private set { _listItems = value; }
	}


	public RankingListItem selectedListItem { get; private set; }



	public void Initialize(IList<ScoreInfo> scoreInfoList)
	{
		// Take keeps the first maxItemCount entries; for example, 100 entries with the default of
		// 30 leaves the first 30.
		if(scoreInfoList.Count > maxItemCount)
		{
			this.scoreInfoList = scoreInfoList.Take(maxItemCount).ToList();
		}
		else
		{
			this.scoreInfoList = scoreInfoList;
		}

		GenerateListItems();
		// On an empty list index 0 fails the range check, so nothing is selected and no event
		// fires.
		SelectListItem(0);

		// Buggy ScrollRect
		StartCoroutine(DelayResetScroller());
	}


	public void UpdateList()
	{
		for(int i = 0; i < listItems.Count; ++i)
		{
			listItems[i].UpdateContent();
		}
	}



	IEnumerator DelayResetScroller()
	{
		// Waits one physics step before forcing the scroll to the top, where a vertical normalized
		// position of 1 is the top.
		yield return new WaitForFixedUpdate();
		scroller.verticalNormalizedPosition = 1;
	}


	void GenerateListItems()
	{
		// Remove previous items
		for(int i = 0; i < listItems.Count; ++i)
		{
			Destroy(listItems[i].gameObject);
		}
		listItems.Clear();
			

		// Generate new items
		for(int i = 0; i < scoreInfoList.Count; ++i)
		{
			CreateListItem(scoreInfoList[i]);
		}


		// Create list item transition sequence
		if(listItemsTransitionSequence != null)
		{
			listItemsTransitionSequence.Kill();
		}

		listItemsTransitionSequence = DOTween.Sequence();

		for(int i = 0; i < listItems.Count; ++i)
		{
			if(i >= maxItemCountForTransition)
			{
				break;
			}

			RankingListItem listItem = listItems[i];

			// Alpha starts at 0 so each item stays hidden until its own fade begins.
			listItem.canvasGroup.alpha = 0.0f;
			// Item i starts at i × interval; with the defaults, item 3 starts at 0.3 s and ends at
			// 0.5 s. From() makes the move run from x + offset back to the current x, so the item
			// slides in from the right.
			listItemsTransitionSequence.Insert(i * listItemsTransitionInterval, listItem.canvasGroup.DOFade(1.0f, listItemsTransitionDuration));
			listItemsTransitionSequence.Insert(i * listItemsTransitionInterval, listItem.transform.DOLocalMoveX(listItem.transform.localPosition.x + listItemsTransitionSlideOffset, listItemsTransitionDuration).From());
		}




		// Initialize scroll rect occlusion
		scrollRectOcclusion = GetComponent<UnityEngine.UI.Extensions.UI_ScrollRectOcclusion>();

		// The occlusion component is optional, and Init runs only after the new items exist.
		if(scrollRectOcclusion != null)
		{
			scrollRectOcclusion.Init();
		}
	}


	void CreateListItem(ScoreInfo scoreInfo)
	{
		RankingListItem listItem = Instantiate<RankingListItem>(listItemPrefab);
        listItem.Initialize(scoreInfo);
        listItems.Add(listItem);

        // Passing false keeps the prefab's local layout instead of its world position.
        listItem.transform.SetParent(itemContainer, false);
		// The lambda captures this particular item, so each click reports its own row.
		listItem.onClick.AddListener(() => OnListItemClicked(listItem));
	}


	public void SelectListItem(ScoreInfo scoreInfo)
	{
		// IndexOf gives -1 for an entry that is not in the kept list, and the index overload
		// ignores it.
		int index = scoreInfoList.IndexOf(scoreInfo);
		SelectListItem(index);
	}


	public void SelectListItem(int index)
	{
		// An index out of range leaves the current selection untouched and raises no event.
		if(index < 0 || index >= listItems.Count)
			return;


		selectedListItem = listItems[index];
		// The chosen item is set before the others are cleared, so its highlight fade replays even
		// if it was already selected.
		selectedListItem.isSelected = true;

		for(int i = 0; i < listItems.Count; ++i)
		{
			if(listItems[i] != selectedListItem)
			{
				listItems[i].isSelected = false;
			}
		}


		if(ListItemSelectedEvent != null)
		{
			ListItemSelectedEvent(selectedListItem);
		}
	}


	public void ScrollToItem(ScoreInfo scoreInfo)
	{
		int index = scoreInfoList.IndexOf(scoreInfo);
		ScrollToItem(index);
	}


	public void ScrollToItem(int index)
	{
		if(index < 0 || index >= listItems.Count)
			return;


		// Stopping the inertia first keeps leftover scroll velocity from overriding the jump.
		scroller.StopMovement();

		Transform listItemTransform = listItems[index].transform;
		// Sets the content offset to the difference between the content's position and the item's
		// position in the scroller's local space, which moves the item to the scroller's origin;
		// the clamp then keeps items near the ends from scrolling past the content bounds.
		scroller.content.anchoredPosition = (Vector2)scroller.transform.InverseTransformPoint(scroller.content.position) - (Vector2)scroller.transform.InverseTransformPoint(listItemTransform.position);
		scroller.verticalNormalizedPosition = Mathf.Clamp01(scroller.verticalNormalizedPosition);
	}



	void OnListItemClicked(RankingListItem listItem)
	{
		SelectListItem(listItems.IndexOf(listItem));
	}
}
