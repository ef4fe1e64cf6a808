/*
 * Drives the ranking menu, login panel and Facebook manager against a GameServer by joining script
 * fragments and running them through the local Run. That Run signs in as the user set in
 * FACEBOOK_USER, and its saved game's level scores total 750. Fragment order matters: Fb must
 * precede Seed and any call on Fb, and Ui must precede Login, since each calls objects the earlier
 * one creates. Printed boils the output down to the values of print and call lines, so a whole
 * scene is checked with one string. Each server is held in a using, so it stops when its test
 * ends.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityPlayer;
using Xunit;

/// <summary>
/// The assembly turns off test parallelization, which these tests rely on because they set
/// process-wide environment variables and engine statics.
/// </summary>
public class SocialTests
{
    // The game's ranking menu: login panel, loading view, details panel, row prefab, list and ranking panel.
    const string Ui = @"
        object Panel
        add Panel Animator FacebookLoginPanelController
        set Panel.FacebookLoginPanelController.viewAnimator @Panel
        object Loading inactive
        add Loading LoadingViewController
        object Spinner parent=Loading
        object Failed parent=Loading
        object Loaded parent=Loading
        set Loading.LoadingViewController.loadingPanel @Spinner
        set Loading.LoadingViewController.failedPanel @Failed
        set Loading.LoadingViewController.loadedPanel @Loaded
        object Details inactive
        object DScore parent=Details
        object DRank parent=Details
        add Details RankingDetailsPanelController Text
        add DScore Text
        add DRank Text
        set Details.RankingDetailsPanelController.textName @Details
        set Details.RankingDetailsPanelController.textScore @DScore
        set Details.RankingDetailsPanelController.textRank @DRank
        object Row
        add Row RankingListItem CanvasGroup Text
        object RScore parent=Row
        object RRank parent=Row
        object RPicture parent=Row
        object RGradient parent=Row inactive
        object ROutline parent=Row inactive
        object RHighlight parent=Row
        add RScore Text
        add RRank Text
        add RPicture RawImage
        add RGradient Image
        add ROutline Image
        add RHighlight Image
        set Row.RankingListItem.textName @Row
        set Row.RankingListItem.textScore @RScore
        set Row.RankingListItem.textRank @RRank
        set Row.RankingListItem.imagePicture @RPicture
        set Row.RankingListItem.topRankGradient @RGradient
        set Row.RankingListItem.currentUserScoreOutline @ROutline
        set Row.RankingListItem.selectionHighlight @RHighlight
        set Row.RankingListItem.canvasGroup @Row
        set Row.RankingListItem.template_rank1.showTopRankGradient true
        set Row.RankingListItem.template_currentUser.showCurrentUserScoreOutline true
        prefab RankRow Row
        object List
        object Content parent=List pos=0,50,0
        add List RankingItemListController UI_ScrollRectOcclusion ScrollRect
        add Content RectTransform
        set List.ScrollRect.content @Content
        set List.RankingItemListController.scroller @List
        set List.RankingItemListController.itemContainer @Content
        set List.RankingItemListController.listItemPrefab @Row
        object Ranking
        add Ranking RankingPanelController
        set Ranking.RankingPanelController.facebookLoginPanelController @Panel
        set Ranking.RankingPanelController.loadingViewController @Loading
        set Ranking.RankingPanelController.rankingItemListController @List
        set Ranking.RankingPanelController.rankingDetailsPanelController @Details
        run 0.1
";

    /// <summary>
    /// Signs in and runs 1.2 s. The first login test shows the panel closed and loading at Success
    /// after 1.1 s, so this covers it.
    /// </summary>
    const string Login = @"
        call Panel.FacebookLoginPanelController.Login
        run 1.2
";

    /// <summary>
    /// The manager object that Seed and later call lines address as Fb.
    /// </summary>
    const string Fb = @"
        object Fb
        add Fb FacebookGameServicesManager
";

    // Other players' scores, posted through the manager before the menu opens.
    const string Seed = @"
        call Fb.FacebookGameServicesManager.PostScore ""u2"" ""Bob"" 900 AllLevels
        call Fb.FacebookGameServicesManager.PostScore ""u3"" ""Cid"" 1200 AllLevels
        call Fb.FacebookGameServicesManager.PostScore ""u4"" ""Dee"" 100 AllLevels
        run 0.1
";

    [Fact]
    public void LoginPanelSignsInLoadsTheUserAndClosesWhenTheLoadingAnimationHasPlayed()
    {
        Run(Fb + "object Panel\nadd Panel Animator FacebookLoginPanelController\nset Panel.FacebookLoginPanelController.skipLogin true");
        // Run does not tear down the scene when it returns, so the panel can be found here. The
        // handler is attached before the next frame, so a raise during that frame is caught.
        FacebookLoginPanelController skipping = UnityEngine.Object.FindObjectOfType<FacebookLoginPanelController>();
        bool raised = false;
        skipping.LoginCompletedEvent += () => raised = true;
        // A single frame is enough for a skipping panel to raise LoginCompletedEvent and
        // deactivate, with no server started yet.
        EngineLoop.Frame();
        Assert.True(raised);
        Assert.Equal(ViewState.Deactivated, skipping.viewState);

        using GameServer server = new GameServer();
        // Scene.Run restarts the engine, so this scene starts without the skipping panel. At 0.5 s
        // the panel is still up with Ann loaded and publish permission granted. By 0.6 s later the
        // panel has closed and loading is at Success.
        string output = Run(Fb + Ui + @"
            print Panel.FacebookLoginPanelController.viewState
            call Panel.FacebookLoginPanelController.Login
            run 0.5
            print Panel.GameObject.activeSelf
            print Fb.FacebookGameServicesManager.currentFacebookUser.name
            call Fb.FacebookGameServicesManager.HasPublishPermission
            print Loading.GameObject.activeSelf
            run 0.6
            print Panel.GameObject.activeSelf
            print Loading.LoadingViewController.state");
        // Closing raised LoginCompletedEvent: the ranking panel posted and fetched.
        Assert.Equal("Activated true Ann true false false Success", Printed(output));
        // No Seed runs here, so the one score fetched is the one the ranking panel just posted.
        Assert.Contains("Post score completed:True\nGet scores completed: 1\n", output);
    }

    [Fact]
    public void LeaderboardPostsTheSavedTotalAndShowsTheRankedScores()
    {
        using GameServer server = new GameServer();
        // The saved levels 300 and 450 give Ann a total of 750. That ranks her third: below Cid's
        // 1200 and Bob's 900, above Dee's 100.
        string output = Run(Fb + Seed + Ui + Login + @"
            print List.RankingItemListController.listItems.Count
            print List.RankingItemListController.listItems.0.textName.text
            print List.RankingItemListController.listItems.1.textName.text
            print List.RankingItemListController.listItems.2.textName.text
            print List.RankingItemListController.listItems.2.textScore.text
            print List.RankingItemListController.listItems.3.textRank.text
            print List.RankingItemListController.listItems.0.topRankGradient.gameObject.activeSelf
            print List.RankingItemListController.selectedListItem.textName.text
            print List.UI_ScrollRectOcclusion._initialized
            print Details.Text.text
            print DScore.Text.text
            print DRank.Text.text
            print Loading.LoadingViewController.state
            run 1
            print List.RankingItemListController.listItems.1.imagePicture.texture
            call Fb.FacebookGameServicesManager.GetCachedUserPicture ""u2""
            call Ranking.RankingPanelController.SelectCurrentUserScore
            print List.RankingItemListController.selectedListItem.textName.text
            print Content.RectTransform.anchoredPosition
            call Ranking.GameObject.SetActive false
            call Ranking.GameObject.SetActive true
            call Ranking.RankingPanelController.GetScores
            run 0.2
            print Loading.LoadingViewController.state");
        // The list opens with its top row, Cid, selected, while the details panel shows Ann with
        // 750 and rank 3. After a second, row 1 shows the texture cached for u2. Selecting the
        // current user moves the content's anchored position to 0,0. A refetch after toggling the
        // panel off and on still reaches Success.
        Assert.Equal("4 Cid Bob Ann 750 4 true Cid true Ann 750 3 Success u2 u2 Ann 0,0 Success", Printed(output));
    }

    [Fact]
    public void ArenaScoresArePostedAndFetchedOneRowPerUser()
    {
        using GameServer server = new GameServer();
        // The three-argument form posts for the signed-in user Ann. Bob posts twice to the same
        // arena, and Cid posts to a different arena.
        string output = Run(Fb + Ui + Login + @"
            call Fb.FacebookGameServicesManager.PostArenaScore ""u2"" ""Bob Ray"" Ali HexZone 4 300
            call Fb.FacebookGameServicesManager.PostArenaScore ""u2"" ""Bob Ray"" Ali HexZone 4 200
            call Fb.FacebookGameServicesManager.PostArenaScore Bakar HexZone 7 450
            call Fb.FacebookGameServicesManager.PostArenaScore ""u3"" ""Cid"" Comot Test 2 999
            run 0.2
            call Fb.FacebookGameServicesManager.GetArenaScores HexZone
            run 0.1
            print List.RankingItemListController.listItems.Count
            print List.RankingItemListController.listItems.0.scoreInfo.userName
            print List.RankingItemListController.listItems.0.scoreInfo.score
            print List.RankingItemListController.listItems.0.scoreInfo.characterId
            print List.RankingItemListController.listItems.0.scoreInfo.arenaId
            print List.RankingItemListController.listItems.0.scoreInfo.playerLevel
            print List.RankingItemListController.listItems.1.scoreInfo.userName
            print List.RankingItemListController.listItems.1.scoreInfo.characterId");
        // Two rows remain: Cid's Test score is left out, and Bob's two posts give a single row.
        // Ann's 450 comes first, above both of Bob's scores.
        Assert.Equal("2 Ann 450 Bakar HexZone 7 Bob Ray Ali", Printed(output));
    }

    [Fact]
    public void SharingSendsTheScoreAsAppRequestFeedShareOrFeedDialog()
    {
        using GameServer server = new GameServer();
        // The share button is wired to the details panel, which after Login holds Ann's 750, the
        // value its message shows in place of {0}.
        string output = Run(Fb + Ui + @"
            object Share
            add Share Button ShareScoreButton
            set Share.ShareScoreButton.messageFormat ""I scored {0}!""
            set Share.ShareScoreButton.title ""Beat me""
            set Share.ShareScoreButton.rankingDetailsPanelController @Details
            object Feed
            add Feed FacebookShareScore
            set Feed.FacebookShareScore.Link ""https://example.com/game""
            set Feed.FacebookShareScore.Picture ""https://example.com/icon.png""
            set Feed.FacebookShareScore.Name ""My Game""
            set Feed.FacebookShareScore.Caption ""Score {0} on level {1}""
            set Feed.FacebookShareScore.Description ""Beat {0}""
            set Feed.FacebookShareScore.useFacebookSdkFeedShare true" + Login + @"
            call Share.Button.onClick.Invoke
            call Feed.FacebookShareScore.ShareScoreOnFB 750 3
            set Feed.FacebookShareScore.useFacebookSdkFeedShare false
            call Feed.FacebookShareScore.ShareScoreOnFB 750 3");
        // Caption fills {0} and {1} with score and level, while Description fills {0} with the
        // score. The browser dialog URL escapes spaces as %20 and carries an empty app_id.
        Assert.Contains("FB.AppRequest: message=I scored 750! to= filters= excludeIds= maxRecipients= data= title=Beat me\n"
            + "FB.FeedShare: toId= link=https://example.com/game linkName=My Game linkCaption=Score 750 on level 3 linkDescription=Beat 750 picture=https://example.com/icon.png mediaSource=\n"
            + "OpenURL: https://www.facebook.com/dialog/feed?app_id=&link=https://example.com/game&picture=https://example.com/icon.png&name=My%20Game"
            + "&caption=Score%20750%20on%20level%203&description=Beat%20750&redirect_uri=https://facebook.com/\n", output);
    }

    [Fact]
    public void ListKeepsTheFirstMaxItemCountRowsAndSkipsACurrentUserBeyondThem()
    {
        using GameServer server = new GameServer();
        // The limits are set before Login so they govern the first fetch. With a cap of 2, the
        // rows are Cid and Bob, and Ann's 750 at rank 3 falls outside them.
        string output = Run(Fb + Seed + Ui + @"
            set List.RankingItemListController.maxItemCount 2
            set List.RankingItemListController.maxItemCountForTransition 1" + Login + @"
            print List.RankingItemListController.listItems.Count
            print List.RankingItemListController.listItems.1.textName.text
            print List.RankingItemListController.listItems.1.canvasGroup.alpha
            print List.RankingItemListController.listItems.1.currentUserScoreOutline.gameObject.activeSelf
            print DRank.Text.text
            call Ranking.RankingPanelController.SelectCurrentUserScore
            print List.RankingItemListController.selectedListItem.textName.text");
        // Only the first row fades in; Ann (rank 3) has no row, so selecting her leaves the first row selected.
        Assert.Equal("2 Bob 1 false 3 Cid", Printed(output));
    }

    [Fact]
    public void CancelledLoginAndServerDownEndInTheFailedStates()
    {
        // Passing null leaves FACEBOOK_USER unset, so no user signs in. The panel stays open and
        // the loading view never activates.
        string output = Run(Fb + Ui + Login + @"
            print Panel.GameObject.activeSelf
            call Fb.FacebookGameServicesManager.IsLoggedIn
            print Loading.GameObject.activeSelf", null);
        Assert.Equal("true false false", Printed(output));
        // The panel holds the only Animator Ui creates, so this checks that the panel's animator
        // is in its LoadingFailed state.
        Assert.True(UnityEngine.Object.FindObjectOfType<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LoadingFailed"));

        // The address of a server that has stopped.
        string down;
        // The server sets GAME_SERVER_URL while alive. Its address is read here and the server is
        // stopped at the end of the block.
        using (new GameServer())
        {
            down = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
        }
        // Setting the address again points the next scene at a server that no longer answers.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", down);
        output = Run(Fb + Ui + Login + @"
            print Loading.LoadingViewController.state
            print Failed.GameObject.activeSelf
            print Spinner.GameObject.activeSelf
            print List.RankingItemListController.listItems.Count");
        // Cleared so later tests do not reach the stopped address.
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", null);
        // The failed fetch leaves the loading view in LoadingFailed with its failed panel shown,
        // its spinner hidden and no rows built.
        Assert.Equal("LoadingFailed true false 0", Printed(output));
        // The fetch callback reports null rather than a count when the server cannot be reached.
        Assert.Contains("Get scores completed: null", output);
    }

    // Runs a scene signed in as `user`, with a saved game whose completed level scores total 750.
    static string Run(string script, string user = "u1:Ann")
    {
        // Set for the whole run, because the scene signs in as this user when Login is called.
        Environment.SetEnvironmentVariable("FACEBOOK_USER", user);
        try
        {
            // Writes GameData.json to the fresh data folder. The completed levels 300 and 450 sum
            // to the 750 the leaderboard tests expect Ann to post.
            return Scene.Run(script, "GameData.json", "{\"completedGameLevelScores\":{\"Level1\":300,\"Level2\":450}}");
        }
        finally
        {
            // Cleared in finally so a failing scene does not leave the user set for the next test.
            Environment.SetEnvironmentVariable("FACEBOOK_USER", null);
        }
    }

    // The values that print and call lines printed, space-separated.
    static string Printed(string output)
    {
        // Keeps only lines with " = " or a leading "-> " and takes the text after those markers.
        // For example, "Door.SlidingDoor.isOpened = true" gives "true" and "-> u2" gives "u2".
        return string.Join(" ", output.Split('\n').Where(l => l.Contains(" = ") || l.StartsWith("-> ")).Select(Scene.Value));
    }
}
