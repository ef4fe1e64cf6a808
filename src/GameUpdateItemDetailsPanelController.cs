using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Shows the title and size of the game bundle selected in the update list.
/// </summary>
public class GameUpdateItemDetailsPanelController : MonoBehaviour
{
	public Text textTitle;
	public Text textSize;



	public GameUpdateListItem selectedGameUpdateListItem { get; private set; }



	public void UpdateDetails(GameUpdateListItem listItem)
	{
		selectedGameUpdateListItem = listItem;

		textTitle.text = listItem.gameBundleInfo.title;
		textSize.text = listItem.gameBundleInfo.formattedSize;
	}
}
