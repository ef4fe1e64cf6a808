using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityPlayer;
using Xunit;

public class GameUpdateTests
{
    // The update panel: list (item prefab with its four status icons), details, download panel with its meter.
    const string Ui = @"
        object Item
        object ItemName parent=Item
        object ItemSize parent=Item
        object Download parent=Item inactive
        object Unavailable parent=Item inactive
        object Incompatible parent=Item inactive
        object Installed parent=Item inactive
        object Highlight parent=Item inactive
        add ItemName Text
        add ItemSize Text
        add Highlight Image
        add Item CanvasGroup GameUpdateListItem
        set Item.GameUpdateListItem.textName @ItemName
        set Item.GameUpdateListItem.textSize @ItemSize
        set Item.GameUpdateListItem.iconDownload @Download
        set Item.GameUpdateListItem.iconDownloadUnavailable @Unavailable
        set Item.GameUpdateListItem.iconIncompatible @Incompatible
        set Item.GameUpdateListItem.iconInstalled @Installed
        set Item.GameUpdateListItem.selectionHighlight @Highlight
        set Item.GameUpdateListItem.canvasGroup @Item
        prefab UI/GameUpdateListItem Item
        object List
        object Content parent=List
        add List ScrollRect GameUpdateItemListController
        set List.GameUpdateItemListController.scroller @List
        set List.GameUpdateItemListController.itemContainer @Content
        set List.GameUpdateItemListController.listItemPrefab @Item
        object Details
        object DetailsTitle parent=Details
        object DetailsSize parent=Details
        add DetailsTitle Text
        add DetailsSize Text
        add Details GameUpdateItemDetailsPanelController
        set Details.GameUpdateItemDetailsPanelController.textTitle @DetailsTitle
        set Details.GameUpdateItemDetailsPanelController.textSize @DetailsSize
        object Dialog inactive
        object Message parent=Dialog
        object Prompt parent=Dialog
        object Downloading parent=Dialog
        object Title parent=Downloading
        object Meter parent=Downloading
        object Percent parent=Meter
        object Fill parent=Meter
        add Message Text
        add Title Text
        add Percent Text
        add Fill Image
        add Meter ValueMeter ProgressMeter
        set Meter.ValueMeter.fillImage @Fill
        set Meter.ProgressMeter.textProgress @Percent
        set Meter.ProgressMeter.progressMeter @Meter
        add Dialog AssetBundleDownloadPanelController
        set Dialog.AssetBundleDownloadPanelController.textMessage @Message
        set Dialog.AssetBundleDownloadPanelController.promptPanel @Prompt
        set Dialog.AssetBundleDownloadPanelController.downloadPanel @Downloading
        set Dialog.AssetBundleDownloadPanelController.textDownloadingTitle @Title
        set Dialog.AssetBundleDownloadPanelController.progressMeter @Meter
        object Panel
        object Loading parent=Panel
        object Processing parent=Loading
        object Failed parent=Loading
        object Notice parent=Panel
        object One parent=Panel
        object All parent=Panel
        add One Button
        add All Button
        add Panel GameUpdatePanelController
        set Panel.GameUpdatePanelController.assetBundleDownloadPanelController @Dialog
        set Panel.GameUpdatePanelController.updateLoadingPanel @Loading
        set Panel.GameUpdatePanelController.updateLoadingProcessingPanel @Processing
        set Panel.GameUpdatePanelController.updateLoadingFailedPanel @Failed
        set Panel.GameUpdatePanelController.gameUpdateItemListController @List
        set Panel.GameUpdatePanelController.detailsPanelController @Details
        set Panel.GameUpdatePanelController.incompatibleInfoPanel @Notice
        set Panel.GameUpdatePanelController.buttonDownload @One
        set Panel.GameUpdatePanelController.buttonDownloadAll @All
        set Panel.GameUpdatePanelController.promptDownloadMessageFormat ""Download {0} ({1})?""
        set Panel.GameUpdatePanelController.promptDownloadAllMessageFormat ""Download all ({0})?""
        run 0.5";

    [Fact]
    public void UpdateListLoadsOnRetryAndFillsTheSelectionsDetails()
    {
        // Folder returns an empty folder, so the first load finds no dataset and ends in Failed
        // with the Failed panel showing. Writing the dataset and calling ReloadUpdate retries
        // against the same server.
        string bundles = Folder();
        using (new GameServer("--bundles", bundles))
        {
            Open(null);
            Assert.Equal(GameUpdatePanelController.UpdateLoadingState.Failed, Panel.updateLoadingState);
            Assert.True(Active("Failed"));

            Dataset(bundles, "forest 1 1536 1.0", "cave 1 3145728 2.0");
            Panel.ReloadUpdate();
            EngineLoop.Advance(0.5f);
            Assert.False(Active("Loading"));
            // Sizes step by 1024: 1536 B is 1.5 KB and 3145728 B is 3 MB. CAVE needs app 2.0 and
            // shows Unavailable. The first item starts selected, so the details show FOREST, both
            // buttons are on and the notice is hidden.
            Assert.Equal("FOREST 1.5 KB Download, CAVE 3 MB Unavailable", States());
            Assert.Equal("FOREST 1.5 KB", Panel.detailsPanelController.textTitle.text + " " + Panel.detailsPanelController.textSize.text);
            Assert.Equal("notice False, one True, all True", Buttons());

            // Clicking CAVE shows its details and the notice and turns the single download off.
            // Download-all stays on because FOREST is still downloadable.
            Panel.gameUpdateItemListController.listItems[1].onClick.Invoke();
            Assert.Equal("CAVE 3 MB", Panel.detailsPanelController.textTitle.text + " " + Panel.detailsPanelController.textSize.text);
            Assert.Equal("notice True, one False, all True", Buttons());
        }
    }

    [Fact]
    public void DownloadKeepsFinishedBundlesOnCancelAndRefreshesTheList()
    {
        string bundles = Folder();
        Dataset(bundles, "forest 1 1536 1.0", "cave 2 2048 1.0");
        using (new GameServer("--bundles", bundles))
        {
            // The record has cave at version 1 against the dataset's 2, so both bundles are to
            // download: 1536 + 2048 = 3584 B, shown as 3.5 KB.
            Open(@"{""cave"":{""version"":1,""minAppVersion"":""1.0""}}");
            Panel.DownloadAllUpdates();
            Assert.Equal("Download all (3.5 KB)?", Dialog.textMessage.text);
            Dialog.ConfirmDownload();
            // After one frame the dialog reads CAVE at 50%. Cancelling then hides the dialog but
            // keeps forest.bundle, so FOREST turns Installed while CAVE stays downloadable. With
            // the selected FOREST installed, only download-all stays on.
            EngineLoop.Frame();
            Assert.Equal("CAVE 50%", Dialog.textDownloadingTitle.text + " " + Dialog.progressMeter.textProgress.text);
            Dialog.CancelDownload();
            Assert.False(Active("Dialog"));
            Assert.Equal("forest.bundle", string.Join(" ", Installed()));
            Assert.Equal("FOREST Installed, CAVE 2 KB Download", States());
            Assert.Equal("notice False, one False, all True", Buttons());

            // Downloading CAVE alone reaches 100% within 0.5 s. The saved file matches the served
            // one byte for byte, and with nothing left both buttons turn off.
            Panel.gameUpdateItemListController.listItems[1].onClick.Invoke();
            Panel.DownloadSelectedUpdate();
            Assert.Equal("Download CAVE (2 KB)?", Dialog.textMessage.text);
            Dialog.ConfirmDownload();
            EngineLoop.Advance(0.5f);
            Assert.Equal("100%", Dialog.progressMeter.textProgress.text);
            Assert.Equal("cave.bundle forest.bundle", string.Join(" ", Installed()));
            Assert.Equal(File.ReadAllBytes(Path.Combine(bundles, "cave.bundle")), File.ReadAllBytes(Path.Combine(DataPath, "cave.bundle")));
            Assert.Equal("FOREST Installed, CAVE Installed", States());
            Assert.Equal("notice False, one False, all False", Buttons());
        }
    }

    [Fact]
    public void StatusIconFollowsDatasetInstalledRecordAndAppVersion()
    {
        string bundles = Folder();
        // UPDATE's record is at version 1 against the dataset's 2, so it shows Download. OLD was
        // recorded with minAppVersion 1.5, so it shows Incompatible although the dataset asks only
        // 1.0. DONE's version matches, so it shows Installed with its size hidden. FRESH has no
        // record and can be downloaded; FUTURE needs 1.10 and shows Unavailable.
        Dataset(bundles, "fresh 1 1 1.0", "update 2 2 1.0.0", "future 1 3 1.10", "old 1 4 1.0", "done 1 5 0.9");
        using (new GameServer("--bundles", bundles))
        {
            Open(@"{""update"":{""version"":1,""minAppVersion"":""1.0""},""old"":{""version"":1,""minAppVersion"":""1.5""},
                ""done"":{""version"":1,""minAppVersion"":""1.0""}}");
            Assert.Equal("FRESH 1 B Download, UPDATE 2 B Download, FUTURE 3 B Unavailable, OLD 4 B Incompatible, DONE Installed", States());
        }
    }

    [Fact]
    public void DownloadAllTakesOnlyCompatibleBundlesToDownloadAndStaysOnWhileOneRemains()
    {
        string bundles = Folder();
        // Two bundles of 3000000000 B total 6000000000 B, beyond the 32-bit int range, shown as
        // 5.6 GB (6e9 / 1024³ ≈ 5.59). Download-all skips the unavailable FUTURE and the installed
        // DONE, so after BIG and UPDATE land no button stays on.
        Dataset(bundles, "big 1 3000000000 1.0", "update 2 3000000000 1.0", "future 1 5 2.0", "done 1 7 1.0");
        using (new GameServer("--bundles", bundles))
        {
            Open(@"{""update"":{""version"":1,""minAppVersion"":""1.0""},""done"":{""version"":1,""minAppVersion"":""1.0""}}");
            Panel.DownloadAllUpdates();
            Assert.Equal("Download all (5.6 GB)?", Dialog.textMessage.text);
            Dialog.ConfirmDownload();
            EngineLoop.Advance(0.5f);
            Assert.Equal("big.bundle update.bundle", string.Join(" ", Installed()));
            Assert.Equal("BIG Installed, UPDATE Installed, FUTURE 5 B Unavailable, DONE Installed", States());
            Assert.Equal("notice False, one False, all False", Buttons());
        }
    }

    /// <summary>
    /// Panel is found by name on each access, so it always reads the scene built by the latest
    /// Open. DataPath is the folder where installed bundle files are checked, read from
    /// UNITY_PERSISTENT_DATA_PATH.
    /// </summary>
    static GameUpdatePanelController Panel { get { return GameObject.Find("Panel").GetComponent<GameUpdatePanelController>(); } }
    static AssetBundleDownloadPanelController Dialog { get { return Panel.assetBundleDownloadPanelController; } }
    static string DataPath { get { return Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH"); } }

    static string Folder()
    {
        // The Guid in "N" form gives each call its own folder, so no two tests share bundle files.
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-bundles-" + Guid.NewGuid().ToString("N"))).FullName;
    }

    // Each bundle is "name version size minAppVersion"; its title is the name in capitals and its file a few bytes.
    static void Dataset(string folder, params string[] bundles)
    {
        var list = bundles.Select(b => b.Split(' ')).Select(b =>
        {
            // Each file holds "bundle " plus the name, which the download test compares byte for
            // byte. In the interpolated JSON, doubled braces give literal braces, and version and
            // size go in unquoted as numbers.
            File.WriteAllText(Path.Combine(folder, b[0] + ".bundle"), "bundle " + b[0]);
            return $@"{{""name"":""{b[0]}"",""title"":""{b[0].ToUpperInvariant()}"",""version"":{b[1]},""size"":{b[2]},""fileName"":""{b[0]}.bundle"",""minAppVersion"":""{b[3]}""}}";
        });
        File.WriteAllText(Path.Combine(folder, "GameBundleDataset.json"), @"{""bundleInfoList"":[" + string.Join(",", list) + "]}");
    }

    // A fresh engine and data folder, holding the record of installed bundles when one is given, then the panel's scene.
    static void Open(string installedRecord)
    {
        Scene.Run(Ui, "InstalledGameBundles.json", installedRecord);
    }

    static bool Active(string name)
    {
        // GameObject.Find returns only active objects, so this is false both for a missing object
        // and for an inactive one.
        return GameObject.Find(name) != null;
    }

    // Each item's title, its size while shown, and the names of its status icons that are on.
    static string States()
    {
        // Text objects give their text and icons give their names, so an item reads like "FOREST
        // 1.5 KB Download". Inactive objects are left out, which is how an installed item drops
        // its size.
        return string.Join(", ", Panel.gameUpdateItemListController.listItems.Select(i => string.Join(" ",
            new[] { i.textName.gameObject, i.textSize.gameObject, i.iconDownload, i.iconDownloadUnavailable, i.iconIncompatible, i.iconInstalled }
                .Where(o => o.activeSelf).Select(o => o.GetComponent<UnityEngine.UI.Text>() != null ? o.GetComponent<UnityEngine.UI.Text>().text : o.name))));
    }

    static string Buttons()
    {
        return $"notice {Active("Notice")}, one {Panel.buttonDownload.interactable}, all {Panel.buttonDownloadAll.interactable}";
    }

    static string[] Installed()
    {
        // File names are sorted, so the result does not depend on the order the file system lists
        // them.
        return Directory.GetFiles(DataPath, "*.bundle").Select(Path.GetFileName).OrderBy(f => f).ToArray();
    }
}
