/// <summary>
/// The in-game item menu of consumable items.
/// </summary>
public class InGameItemMenuController : UIViewSingleton<InGameItemMenuController>
{
    public bool listItemsOutdated { get; private set; }

    /// <summary>
    /// Marks the item list as outdated; called when the player's items change while the menu is
    /// open.
    /// </summary>
    public void ShouldRegenerateListItems()
    {
        listItemsOutdated = true;
    }
}
