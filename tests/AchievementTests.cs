using System;
using Xunit;

/// <summary>
/// Each test builds the achievement panel from the Panel script and then runs its own lines. The
/// printed values it checks come from `print` lines, each of which echoes its path.
/// </summary>
public class AchievementTests
{
    // A treasure chest gives the coins the currency achievements count; then the achievement panel
    // (login panel, loading view, item list, details) and the reward panel prefab.
    const string Panel = @"
        object ItemRewardPanel inactive
        object ItemRewardText parent=ItemRewardPanel
        add ItemRewardText Text
        add ItemRewardPanel RewardPanelController
        set ItemRewardPanel.RewardPanelController.textReward @ItemRewardText
        object Ui
        add Ui GameUIManager
        set Ui.GameUIManager.itemRewardPanel @ItemRewardPanel
        object Chest
        add Chest TreasureChest
        set Chest.TreasureChest.reward.type Currency
        set Chest.TreasureChest.reward.amount COINS
        call Chest.TreasureChest.Collect
        call ItemRewardPanel.RewardPanelController.Close
        object Fb
        add Fb FacebookGameServicesManager
        PRE
        object Login
        add Login Animator FacebookLoginPanelController
        set Login.FacebookLoginPanelController.viewAnimator @Login
        set Login.FacebookLoginPanelController.skipLogin SKIP
        object Loading
        object LoadingPanel parent=Loading
        object FailedPanel parent=Loading
        object LoadedPanel parent=Loading
        add Loading LoadingViewController
        set Loading.LoadingViewController.loadingPanel @LoadingPanel
        set Loading.LoadingViewController.failedPanel @FailedPanel
        set Loading.LoadingViewController.loadedPanel @LoadedPanel
        object Item
        object ItemName parent=Item
        object ItemDescription parent=Item
        object ItemProgress parent=Item
        object ItemHighlight parent=Item
        object ItemCompleted parent=Item
        object ItemClaimed parent=Item
        object ItemNormal parent=Item
        object ItemHidden parent=Item
        add ItemName Text
        add ItemDescription Text
        add ItemProgress Text
        add ItemHighlight Image
        add Item CanvasGroup AchievementListItem
        set Item.AchievementListItem.textName @ItemName
        set Item.AchievementListItem.textDescription @ItemDescription
        set Item.AchievementListItem.textProgress @ItemProgress
        set Item.AchievementListItem.selectionHighlight @ItemHighlight
        set Item.AchievementListItem.iconCompleted @ItemCompleted
        set Item.AchievementListItem.iconClaimed @ItemClaimed
        set Item.AchievementListItem.normalContent @ItemNormal
        set Item.AchievementListItem.hiddenContent @ItemHidden
        set Item.AchievementListItem.canvasGroup @Item
        prefab UI/AchievementListItem Item
        object RewardPanel
        object RewardText parent=RewardPanel
        add RewardText Text
        add RewardPanel RewardPanelController
        set RewardPanel.RewardPanelController.textReward @RewardText
        prefab UI/RewardPanel RewardPanel
        object List
        object Scroller parent=List
        add Scroller ScrollRect
        add List AchievementItemListController
        set List.AchievementItemListController.scroller @Scroller
        set List.AchievementItemListController.itemContainer @List
        set List.AchievementItemListController.listItemPrefab @Item
        object Details
        object DetailsName parent=Details
        object Badge parent=Details
        object BadgeGlow parent=Details
        object ShareButton parent=Details
        object ClaimButton parent=Details
        add DetailsName Text
        add Badge Image
        add BadgeGlow Image
        add ShareButton Button
        add ClaimButton Button
        add Details AchievementDetailsPanelController
        set Details.AchievementDetailsPanelController.textName @DetailsName
        set Details.AchievementDetailsPanelController.iconBadge @Badge
        set Details.AchievementDetailsPanelController.iconBadgeGlow @BadgeGlow
        set Details.AchievementDetailsPanelController.buttonShare @ShareButton
        set Details.AchievementDetailsPanelController.buttonClaim @ClaimButton
        object Panel
        add Panel AchievementPanelController
        set Panel.AchievementPanelController.facebookLoginPanelController @Login
        set Panel.AchievementPanelController.achievementItemListController @List
        set Panel.AchievementPanelController.achievementDetailsPanelController @Details
        set Panel.AchievementPanelController.loadingViewController @Loading
";

    // Facebook already holds Coin Collector for account 42 from an earlier session.
    const string FacebookHasCoinCollector = @"
        call Fb.FacebookGameServicesManager.Login
        run 0.1
        call Fb.FacebookGameServicesManager.PostUserAchievement ""100000000000003""
        run 0.1
        call Fb.FacebookGameServicesManager.LogOut";

    // The user logs in on the achievement panel, which syncs with Facebook and builds the list.
    const string LogIn = @"
            run 0.1
            call Login.FacebookLoginPanelController.Login
            run 1.5";

    /// <summary>
    /// Path prefixes for the list items and the details panel. A path ending in a number picks that
    /// entry of listItems, so "2." is the third item.
    /// </summary>
    const string Items = "List.AchievementItemListController.listItems.";
    const string Details = "Details.AchievementDetailsPanelController.";

    /// <summary>
    /// The scene script has three uppercase placeholders, so none of these words may appear
    /// anywhere else in Panel. COINS is the chest reward. PRE is extra script that runs before the
    /// panel exists. SKIP is the skipLogin value, which is false only when logging in.
    /// </summary>
    static string Run(int coins, string script, string pre = "", bool login = false)
    {
        // FACEBOOK_USER is process-wide, so the finally block clears it even when the scene
        // throws. Without that, a logged-in user would leak into the next test.
        Environment.SetEnvironmentVariable("FACEBOOK_USER", login ? "42:Ali" : null);
        try
        {
            return Scene.Run(Panel.Replace("COINS", coins.ToString()).Replace("PRE", pre).Replace("SKIP", login ? "false" : "true") + script);
        }
        finally
        {
            Environment.SetEnvironmentVariable("FACEBOOK_USER", null);
        }
    }

    [Fact]
    public void AfterFacebookLoginTheListIsSyncedBuiltAndTheFirstItemFillsTheDetails()
    {
        string output = Run(600, LogIn + $@"
            print Loading.LoadingViewController.state
            print {Items}0.textName.text
            print {Items}0.textDescription.text
            print {Items}0.textProgress.text
            print {Items}2.iconCompleted.activeSelf
            print {Details}textName.text
            print {Details}buttonShare.gameObject.activeSelf
            call {Items}2.onClick.Invoke
            print {Items}0.isSelected
            print {Details}textName.text
            print {Details}buttonShare.gameObject.activeSelf
            print {Details}buttonClaim.gameObject.activeSelf
            call Panel.GameObject.SetActive false
            call Panel.GameObject.SetActive true
            call Panel.AchievementPanelController.GetUserAchievements
            run 1
            print Loading.LoadingViewController.state", login: true);
        // With 600 coins Coin Collector is complete, so the sync posts it and reports it as
        // unpublished. A Contains check is used because other log lines come before and after this
        // block.
        Assert.Contains("Get user achievements succeeded.\nPost achievement: 100000000000003\nPost unpublished achievement: 100000000000003\n"
            + "Post achievement succeeded.\nSuccessfully posting unpublished achievement: 100000000000003\n", output);
        // Before the click the first item (0%) is selected and its share button is hidden.
        // Clicking item 2 moves the selection and the details. Hiding and showing the panel and
        // then fetching again must list the achievement posted earlier and end in Loaded.
        Assert.EndsWith($@"state = Loaded
{Items}0.textName.text = First Mission
{Items}0.textDescription.text = Complete your first level.
{Items}0.textProgress.text = 0%
{Items}2.iconCompleted.activeSelf = true
{Details}textName.text = First Mission
{Details}buttonShare.gameObject.activeSelf = false
{Items}0.isSelected = false
{Details}textName.text = Coin Collector
{Details}buttonShare.gameObject.activeSelf = true
{Details}buttonClaim.gameObject.activeSelf = true
Get user achievements succeeded.
User achievement: 100000000000003
Loading.LoadingViewController.state = Loaded
", output);
    }

    [Fact]
    public void ClaimingARewardGivesItShowsItsNameAndRefreshesWhenThePanelCloses()
    {
        string output = Run(600, LogIn + $@"
            call {Items}2.onClick.Invoke
            call {Details}ClaimReward
            print RewardPanel.RewardPanelController.instance.textReward.text
            call RewardPanel.RewardPanelController.instance.Close
            run 0.5
            print {Details}buttonClaim.gameObject.activeSelf
            print {Details}iconBadgeGlow.gameObject.activeSelf
            print {Items}2.iconClaimed.activeSelf", login: true);
        Assert.EndsWith($@"RewardPanel.RewardPanelController.instance.textReward.text = Attack Boost x1
{Details}buttonClaim.gameObject.activeSelf = false
{Details}iconBadgeGlow.gameObject.activeSelf = true
{Items}2.iconClaimed.activeSelf = true
", output);
        // Claiming gives exactly one AttackBoost.
        Assert.Equal(1, GameDataManager.gameData.consumableItems["AttackBoost"]);
    }

    [Fact]
    public void CompletionIsWhatFacebookHoldsForTheUser()
    {
        string script = $@"
            print {Items}2.iconCompleted.activeSelf
            print {Items}2.textProgress.text";
        // Logged in, completion follows Facebook. Coin Collector shows completed with only 10
        // coins because the PRE script posted it, and its progress text is then empty.
        Assert.EndsWith($"{Items}2.iconCompleted.activeSelf = true\n{Items}2.textProgress.text = \n", Run(10, LogIn + script, FacebookHasCoinCollector, true));
        // Without login, 600 coins gives 100% progress but no completed icon. "run 0.5" takes the
        // place of LogIn here.
        Assert.Equal($"{Items}2.iconCompleted.activeSelf = false\n{Items}2.textProgress.text = 100%\n", Run(600, "run 0.5" + script));
    }

    [Fact]
    public void BannerShowsTheAchievementIconAndUpperCaseName()
    {
        string output = Scene.Run(@"
            object Banner inactive
            object Icon parent=Banner
            object Name parent=Banner
            add Icon Image
            add Name Text
            add Banner AchievementBannerController
            set Banner.AchievementBannerController.imageIcon @Icon
            set Banner.AchievementBannerController.textName @Name
            call Banner.AchievementBannerController.Show CompleteLevel_First
            print Banner.GameObject.activeSelf
            print Icon.Image.sprite
            print Name.Text.text");
        Assert.Equal("Banner.GameObject.activeSelf = true\nIcon.Image.sprite = CompleteLevel_First\nName.Text.text = FIRST MISSION\n", output);
    }

    [Fact]
    public void HiddenAchievementIsRevealedOnlyOnceCompleted()
    {
        string script = $@"
            run 0.5
            call {Items}3.onClick.Invoke
            print {Items}3.hiddenContent.activeSelf
            print {Items}3.textName.text
            print {Details}textName.text
            print {Items}1.normalContent.activeSelf";
        // With 600 coins item 3 stays hidden: an empty name in the list and "?" in the details,
        // even while selected. Item 1 stays normal.
        Assert.Equal($@"{Items}3.hiddenContent.activeSelf = true
{Items}3.textName.text = 
{Details}textName.text = ?
{Items}1.normalContent.activeSelf = true
", Run(600, script));
        // With 5000 coins the same hidden item shows its name.
        Assert.Equal($@"{Items}3.hiddenContent.activeSelf = false
{Items}3.textName.text = Treasure Hoarder
{Details}textName.text = Treasure Hoarder
{Items}1.normalContent.activeSelf = true
", Run(5000, script));
    }

    [Fact]
    public void RewardIsClaimableOnlyWhenCompletedAndOnlyOnceAcrossRestarts()
    {
        // The first ClaimReward runs while the incomplete first item is selected, so it gives
        // nothing and the claim button stays hidden. After one claim on item 2 and a close, a
        // second claim must not reopen the reward panel.
        string output = Run(600, LogIn + $@"
            call {Details}ClaimReward
            print {Details}buttonClaim.gameObject.activeSelf
            call {Items}2.onClick.Invoke
            call {Details}ClaimReward
            call RewardPanel.RewardPanelController.instance.Close
            call {Details}ClaimReward
            print RewardPanel.RewardPanelController.instance.gameObject.activeSelf", login: true);
        Assert.EndsWith($"{Details}buttonClaim.gameObject.activeSelf = false\nRewardPanel.RewardPanelController.instance.gameObject.activeSelf = false\n", output);
        // The first call granted nothing.
        Assert.False(GameDataManager.gameData.consumableItems.ContainsKey("SmallRecovery"));
        Assert.Equal(1, GameDataManager.gameData.consumableItems["AttackBoost"]);
        // Restart checks that the claim was saved: the flag stays set and the boost is not granted
        // again.
        Scene.Restart();
        Assert.True(GameDataManager.gameData.IsAchievementRewardClaimed(AchievementId.CollectCurrency_Easy));
        Assert.Equal(1, GameDataManager.gameData.consumableItems["AttackBoost"]);
    }

    [Fact]
    public void OnlyCompletedAchievementsFacebookLacksArePosted()
    {
        // Facebook already holds Coin Collector. With 5000 coins only the other completed
        // achievement is posted. The incomplete one and the one already held are never posted, and
        // the final unpublished query prints an empty list.
        string output = Run(5000, LogIn + @"
            call Fb.FacebookGameServicesManager.GetUnpublishedUserAchievements", FacebookHasCoinCollector, true);
        Assert.Contains("User achievement: 100000000000003\nPost achievement: 100000000000004\nPost unpublished achievement: 100000000000004\n", output);
        Assert.DoesNotContain("Post unpublished achievement: 100000000000003", output);
        Assert.DoesNotContain("Post unpublished achievement: 100000000000001", output);
        Assert.EndsWith("-> [0]\n", output);
        // Without login nothing is posted, whatever the coins.
        Assert.DoesNotContain("Post", Run(5000, "run 0.5"));
    }
}
