/// <summary>
/// Fills itemContainer with one list item per bundle info, plays a staggered fade-and-slide
/// entrance over them, keeps at most one item marked selected and raises ListItemSelectedEvent
/// whenever a selection is made, including the automatic selection of the first item.
/// </summary>
public class GameUpdateItemListController : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.ScrollRect scroller;
    public UnityEngine.Transform itemContainer;
    public GameUpdateListItem listItemPrefab;
    /// <summary>
    /// Reference kept from Initialize and read by GenerateListItems, so Initialize has to run
    /// before the list can be built.
    /// </summary>
    private System.Collections.Generic.IList<GameBundleInfo> gameBundleInfoList;
    private System.Collections.Generic.List<GameUpdateListItem> _listItems = new System.Collections.Generic.List<GameUpdateListItem>();
    /// <summary>
    /// Held so that a later rebuild can kill an entrance that is still playing before a new one is
    /// made.
    /// </summary>
    private DG.Tweening.Sequence listItemsTransitionSequence;
    /// <summary>
    /// Item k starts its entrance at k times this interval; with 0.1 and a 0.2 duration, the third
    /// item (k = 2) animates from 0.2s to 0.4s, overlapping the second.
    /// </summary>
    public float listItemsTransitionInterval = 0.1f;
    public float listItemsTransitionDuration = 0.2f;
    /// <summary>
    /// Horizontal local distance to the right from which each item slides back to its laid-out
    /// position.
    /// </summary>
    public float listItemsTransitionSlideOffset = 100f;
    public event System.Action<GameUpdateListItem> ListItemSelectedEvent;
    public System.Collections.Generic.List<GameUpdateListItem> listItems {
        get {
            return this._listItems;
        }
        private set {
            this._listItems = value;
        }
    }
    public GameUpdateListItem selectedListItem {
		get;
		private set;
    }
    /// <summary>
    /// The order matters: items must exist before SelectListItem(0), or the index check rejects 0
    /// and nothing is selected. With an empty list no item is selected, no event is raised and
    /// selectedListItem keeps its earlier value.
    /// </summary>
    public void Initialize(System.Collections.Generic.IList<GameBundleInfo> gameBundleInfoList) {
        this.gameBundleInfoList = gameBundleInfoList;
        this.GenerateListItems();
        this.SelectListItem(0);
        // The scroll reset waits for a fixed-update step in a coroutine; a normalized vertical
        // position of 1 is the top of the ScrollRect.
        this.StartCoroutine(this.DelayResetScroller());
    }
    /// <summary>
    /// Refreshes each existing item's texts and icons from its bundle info without rebuilding items
    /// or changing the selection.
    /// </summary>
    public void UpdateList() {
        for (int i = 0; i < this.listItems.Count; i++) {
            this.listItems[i].UpdateContent();
        }
    }
    private System.Collections.IEnumerator DelayResetScroller() {
        yield return new UnityEngine.WaitForFixedUpdate();
        this.scroller.verticalNormalizedPosition = 1f;
    }
    private void GenerateListItems() {
        // Destroy only takes effect later in the frame, but the list is cleared at once, so old
        // and new items never share the list.
        for (int i = 0; i < this.listItems.Count; i++) {
            UnityEngine.Object.Destroy(this.listItems[i].gameObject);
        }
        this.listItems.Clear();
        // CreateListItem appends in order, so listItems[j] shows gameBundleInfoList[j] and index 0
        // is the first bundle.
        for (int j = 0; j < this.gameBundleInfoList.Count; j++) {
            this.CreateListItem(this.gameBundleInfoList[j]);
        }
        // Killing without completing leaves the old items' alpha and position wherever the old
        // sequence stopped.
        if (this.listItemsTransitionSequence != null) {
            DG.Tweening.TweenExtensions.Kill(this.listItemsTransitionSequence, false);
        }
        this.listItemsTransitionSequence = DG.Tweening.DOTween.Sequence();
        for (int k = 0; k < this.listItems.Count; k++) {
            var item = this.listItems[k];
            // Alpha is zeroed first so each item stays invisible until its own slot in the
            // sequence begins.
            item.canvasGroup.alpha = 0f;
            // Insert places each tween at an absolute time, so the items overlap rather than play
            // one after another.
            DG.Tweening.TweenSettingsExtensions.Insert(this.listItemsTransitionSequence, k * this.listItemsTransitionInterval, DG.Tweening.DOTweenModuleUI.DOFade(item.canvasGroup, 1f, this.listItemsTransitionDuration));
            // From turns the move around: the item jumps to its current local x plus the offset
            // and slides back, for example from x = 100 to x = 0 with the default offset.
            DG.Tweening.TweenSettingsExtensions.Insert(this.listItemsTransitionSequence, k * this.listItemsTransitionInterval, DG.Tweening.TweenSettingsExtensions.From<DG.Tweening.Tweener>(DG.Tweening.ShortcutExtensions.DOLocalMoveX(item.transform, item.transform.localPosition.x + this.listItemsTransitionSlideOffset, this.listItemsTransitionDuration, false)));
        }
    }
    private void CreateListItem(GameBundleInfo bundleInfo) {
        // The item is initialized before parenting; SetParent with false keeps the prefab's local
        // position, rotation and scale under the container.
        GameUpdateListItem listItem = UnityEngine.Object.Instantiate<GameUpdateListItem>(this.listItemPrefab);
        listItem.Initialize(bundleInfo);
        this.listItems.Add(listItem);
        listItem.transform.SetParent(this.itemContainer, false);
        // Each listener captures its own listItem, and the index is looked up at click time, so
        // clicks stay correct however the list is ordered.
        listItem.onClick.AddListener(delegate() {
            this.OnListItemClicked(listItem);
        });
    }
    private void SelectListItem(int index) {
        // Out-of-range indices are ignored, including the -1 IndexOf returns for an item no longer
        // in the list.
        if (index < 0 || index >= this.listItems.Count) {
            return;
        }
        this.selectedListItem = this.listItems[index];
        // The chosen item is set before the loop and skipped in it by reference, so selecting an
        // already selected item replays its highlight fade.
        this.selectedListItem.isSelected = true;
        for (int i = 0; i < this.listItems.Count; i++) {
            if (this.listItems[i] != this.selectedListItem) {
                this.listItems[i].isSelected = false;
            }
        }
        // The event is null when nothing has subscribed, hence the check before raising it.
        if (this.ListItemSelectedEvent != null) {
            this.ListItemSelectedEvent(this.selectedListItem);
        }
    }
    private void OnListItemClicked(GameUpdateListItem listItem) {
        this.SelectListItem(this.listItems.IndexOf(listItem));
    }
}
/// <summary>
/// A Button that shows one bundle's title, size and a status icon, plus a highlight that fades in
/// on selection.
/// </summary>
public class GameUpdateListItem : UnityEngine.UI.Button {
    public UnityEngine.UI.Text textName;
    public UnityEngine.UI.Text textSize;
    public UnityEngine.GameObject iconDownload;
    public UnityEngine.GameObject iconDownloadUnavailable;
    public UnityEngine.GameObject iconIncompatible;
    public UnityEngine.GameObject iconInstalled;
    public UnityEngine.UI.Image selectionHighlight;
    public UnityEngine.CanvasGroup canvasGroup;
    private bool _isSelected;
    public GameBundleInfo gameBundleInfo {
		get;
		private set;
	}
    /// <summary>
    /// Setting true always resets the highlight alpha to 0 and fades it to 1 over 0.3 seconds, even
    /// when already selected; setting false only hides it, without a fade.
    /// </summary>
    public bool isSelected {
        get {
            return this._isSelected;
        }
        set {
            this._isSelected = value;
            this.selectionHighlight.gameObject.SetActive(this._isSelected);
            if (this._isSelected) {
                UnityEngine.Color color = this.selectionHighlight.color;
                color.a = 0f;
                this.selectionHighlight.color = color;
                DG.Tweening.DOTweenModuleUI.DOFade(
					this.selectionHighlight,
					1f,
					0.3f
				);
            }
        }
    }
    /// <summary>
    /// The bundle info must be stored before UpdateContent, which reads every text and icon from
    /// it.
    /// </summary>
    public void Initialize(GameBundleInfo gameBundleInfo) {
        this.gameBundleInfo = gameBundleInfo;
        this.UpdateContent();
    }
    public void UpdateContent() {
        this.textName.text = this.gameBundleInfo.title;
        // The size text is switched back on each time because the installed case below hides it.
        this.textSize.gameObject.SetActive(true);
        this.textSize.text = this.gameBundleInfo.formattedSize;
        // Three of the status icons are cleared first so the branches below only need to switch
        // one on.
        this.iconDownload.SetActive(false);
        this.iconDownloadUnavailable.SetActive(false);
        this.iconIncompatible.SetActive(false);
        // shouldDownload with a compatible download shows the download icon, and without one the
        // unavailable icon; otherwise an app-incompatible bundle shows the incompatible icon, and
        // any other bundle shows the installed icon and hides its size.
        if (this.gameBundleInfo.shouldDownload) {
            if (this.gameBundleInfo.hasCompatibleDownload) {
                this.iconDownload.SetActive(true);
            } else {
                this.iconDownloadUnavailable.SetActive(true);
            }
        } else {
            if (!this.gameBundleInfo.isCompatibleWithCurrentApp) {
                this.iconIncompatible.SetActive(true);
            } else {
                this.iconInstalled.SetActive(true);
                this.textSize.gameObject.SetActive(false);
            }
        }
    }
}
/// <summary>
/// Waits for GameBundleManager, fetches the bundle dataset, fills the item list and then drives the
/// two download buttons from the bundles' flags. Download requests go to the download panel with a
/// formatted prompt; when that panel reports completion or cancellation the list, details and
/// buttons are refreshed from the same bundle infos.
/// </summary>
public class GameUpdatePanelController : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Loading shows the processing panel, Failed shows the failure panel, and Loaded hides the
	/// whole loading overlay.
	/// </summary>
	public enum UpdateLoadingState
	{
		Loading,
		Failed,
		Loaded
	}

    public AssetBundleDownloadPanelController assetBundleDownloadPanelController;
    public UnityEngine.GameObject updateLoadingPanel;
    public UnityEngine.GameObject updateLoadingProcessingPanel;
    public UnityEngine.GameObject updateLoadingFailedPanel;
    public GameUpdateItemListController gameUpdateItemListController;
    public GameUpdateItemDetailsPanelController detailsPanelController;
    public UnityEngine.GameObject incompatibleInfoPanel;
    public UnityEngine.UI.Button buttonDownload;
    public UnityEngine.UI.Button buttonDownloadAll;
    /// <summary>
    /// Formatted with the bundle title as {0} and its formatted size as {1}.
    /// </summary>
    [UnityEngine.TextArea]
    public string promptDownloadMessageFormat;
    /// <summary>
    /// Formatted with the combined size of every bundle to be downloaded as {0}.
    /// </summary>
    [UnityEngine.TextArea]
    public string promptDownloadAllMessageFormat;
    private GameUpdatePanelController.UpdateLoadingState _updateLoadingState;
    /// <summary>
    /// Each assignment reapplies the panel visibility, even when the state is unchanged.
    /// </summary>
    public GameUpdatePanelController.UpdateLoadingState updateLoadingState {
        get {
            return this._updateLoadingState;
        }
        set {
            this._updateLoadingState = value;
            if (this._updateLoadingState == GameUpdatePanelController.UpdateLoadingState.Loading) {
                this.updateLoadingPanel.SetActive(true);
                this.updateLoadingProcessingPanel.SetActive(true);
                this.updateLoadingFailedPanel.SetActive(false);
            } else if (this._updateLoadingState == GameUpdatePanelController.UpdateLoadingState.Failed) {
                this.updateLoadingPanel.SetActive(true);
                this.updateLoadingProcessingPanel.SetActive(false);
                this.updateLoadingFailedPanel.SetActive(true);
            } else if (this._updateLoadingState == GameUpdatePanelController.UpdateLoadingState.Loaded) {
                this.updateLoadingPanel.SetActive(false);
                this.updateLoadingProcessingPanel.SetActive(false);
                this.updateLoadingFailedPanel.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Handlers are hooked up before loading starts, and both buttons stay disabled until a dataset
    /// has loaded and an item has been selected.
    /// </summary>
    private void Start() {
        this.gameUpdateItemListController.ListItemSelectedEvent += this.OnListItemSelected;
        this.assetBundleDownloadPanelController.DownloadCancelledEvent += this.OnUpdateDownloadCancelled;
        this.assetBundleDownloadPanelController.AllDownloadCompletedEvent += this.OnUpdateDownloadCompleted;
        this.buttonDownload.interactable = false;
        this.buttonDownloadAll.interactable = false;
        this.StartCoroutine(this.LoadUpdate());
    }
    /// <summary>
    /// Polls once per frame until GameBundleManager finishes initializing, then runs its dataset
    /// download to completion; a null dataset afterwards means the load failed and the panel stops
    /// in the Failed state.
    /// </summary>
    private System.Collections.IEnumerator LoadUpdate() {
        this.updateLoadingState = GameUpdatePanelController.UpdateLoadingState.Loading;
        while (Singleton<GameBundleManager>.instance.isInitializing) {
            yield return null;
        }
        yield return this.StartCoroutine(Singleton<GameBundleManager>.instance.DownloadGameBundleDataset());
        if (GameBundleManager.downloadedGameBundleDataset == null) {
            this.updateLoadingState = GameUpdatePanelController.UpdateLoadingState.Failed;
            yield break;
        }
        this.updateLoadingState = GameUpdatePanelController.UpdateLoadingState.Loaded;
        // OnUpdateLoaded initializes the list, whose selection of the first item raises
        // ListItemSelectedEvent and so sets buttonDownload through OnListItemSelected.
        this.OnUpdateLoaded();
        yield break;
    }
    private void OnUpdateLoaded() {
        GameBundleInfo[] bundleInfoList = GameBundleManager.downloadedGameBundleDataset.bundleInfoList;
        this.gameUpdateItemListController.Initialize(bundleInfoList);
        this.ToggleButtonDownloadAll();
    }
    /// <summary>
    /// Scans the dataset array passed to the list rather than the list items, stopping at the first
    /// bundle that qualifies; an empty dataset leaves the button disabled.
    /// </summary>
    private void ToggleButtonDownloadAll() {
        GameBundleInfo[] bundleInfoList = GameBundleManager.downloadedGameBundleDataset.bundleInfoList;
        bool interactable = false;
        for (int i = 0; i < bundleInfoList.Length; i++) {
            // Download-all is enabled only for a bundle DownloadAllUpdates would take: one that
            // needs downloading and has a compatible download.
            if (bundleInfoList[i].shouldDownload && bundleInfoList[i].hasCompatibleDownload) {
                interactable = true;
                break;
            }
        }
        this.buttonDownloadAll.interactable = interactable;
    }
    /// <summary>
    /// Runs the whole load again, so on success the list items are rebuilt and the first item
    /// reselected.
    /// </summary>
    public void ReloadUpdate() {
        this.StartCoroutine(this.LoadUpdate());
    }
    /// <summary>
    /// The bundle comes from the details panel's selected list item rather than from the list
    /// controller.
    /// </summary>
    public void DownloadSelectedUpdate() {
        GameBundleInfo gameBundleInfo = this.detailsPanelController.selectedGameUpdateListItem.gameBundleInfo;
        string message = string.Format(this.promptDownloadMessageFormat, gameBundleInfo.title, gameBundleInfo.formattedSize);
        this.assetBundleDownloadPanelController.ShowWithPrompt(message, new GameBundleInfo[]
        {
            gameBundleInfo
        });
    }
    /// <summary>
    /// Collects every list item's bundle that needs downloading and has a compatible download,
    /// summing their sizes; bundles of 1000 and 500 give a totalSize of 1500, which
    /// GameBundleUtility.BytesToString formats for the prompt.
    /// </summary>
    public void DownloadAllUpdates() {
        System.Collections.Generic.List<GameBundleInfo> downloadBundles = new System.Collections.Generic.List<GameBundleInfo>();
        long totalSize = 0L;
        for (int i = 0; i < this.gameUpdateItemListController.listItems.Count; i++) {
            GameBundleInfo gameBundleInfo = this.gameUpdateItemListController.listItems[i].gameBundleInfo;
            if (gameBundleInfo.shouldDownload && gameBundleInfo.hasCompatibleDownload) {
                downloadBundles.Add(gameBundleInfo);
                totalSize += gameBundleInfo.size;
            }
        }
        string message = string.Format(this.promptDownloadAllMessageFormat, GameBundleUtility.BytesToString(totalSize));
        this.assetBundleDownloadPanelController.ShowWithPrompt(message, downloadBundles.ToArray());
    }
    /// <summary>
    /// After a download attempt the item icons are refreshed, the selection handler is replayed so
    /// the details and single-download button reflect the new state, and download-all is
    /// recomputed.
    /// </summary>
    private void Refresh() {
        this.gameUpdateItemListController.UpdateList();
        this.OnListItemSelected(this.gameUpdateItemListController.selectedListItem);
        this.ToggleButtonDownloadAll();
    }
    /// <summary>
    /// Completion and cancellation share the same refresh, since either may have changed which
    /// bundles still need downloading.
    /// </summary>
    private void OnUpdateDownloadCompleted() {
        this.Refresh();
    }
    private void OnUpdateDownloadCancelled() {
        this.Refresh();
    }
    /// <summary>
    /// Updates the details panel for the item and shows the incompatibility notice when its bundle
    /// is not compatible with the current app.
    /// </summary>
    private void OnListItemSelected(GameUpdateListItem listItem) {
        this.detailsPanelController.UpdateDetails(listItem);
        this.incompatibleInfoPanel.SetActive(!listItem.gameBundleInfo.isCompatibleWithCurrentApp);
        // As in DownloadAllUpdates, a bundle is downloaded only when it has a compatible download.
        this.buttonDownload.interactable = listItem.gameBundleInfo.shouldDownload && listItem.gameBundleInfo.hasCompatibleDownload;
    }
}
/// <summary>
/// Shows a 0–1 progress value both as whole-percent text and as a stepped meter with
/// progressMeterMaxValue steps.
/// </summary>
public class ProgressMeter : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text textProgress;
    public ValueMeter progressMeter;
    public int progressMeterMaxValue = 10;
    private float _progress;
    public float progress {
        get {
            return this._progress;
        }
        set {
            // The value is clamped before use; 0.37 shows "37%" and sets the meter to
            // RoundToInt(3.7) = 4 of 10, while 0.25 gives 2.5, which Mathf.RoundToInt rounds to
            // the even 2.
            this._progress = UnityEngine.Mathf.Clamp01(value);
            this.textProgress.text = string.Format("{0}%", UnityEngine.Mathf.RoundToInt(this._progress * 100f));
            this.progressMeter.value = UnityEngine.Mathf.RoundToInt(this._progress * this.progressMeterMaxValue);
        }
    }
    /// <summary>
    /// The meter's maximum is synced before the first assignment so the step count matches
    /// progressMeterMaxValue, then progress starts at 0.
    /// </summary>
    private void Start() {
        if (this.progressMeter.maxValue != this.progressMeterMaxValue) {
            this.progressMeter.maxValue = this.progressMeterMaxValue;
        }
        this.progress = 0f;
    }
}
/// <summary>
/// Reads the heat state of the selected player's projectile weapon each frame and shows it as an
/// overheat label, a fill meter and a tinted overlay.
/// </summary>
public class ActionButton_ProjectileWeapon : UnityEngine.MonoBehaviour {
	private EntityWeapon_ProjectileWeapon weapon;

	public UnityEngine.GameObject labelOverheat;

	public UnityEngine.UI.Image heatMeter;

	public UnityEngine.UI.Image heatOverlay;

	private void OnEnable()
	{
		// The weapon is looked up on each enable; the as cast yields null for other weapon types,
		// and Update then does nothing.
		ControllableEntityWeapon equippedWeapon = Singleton<PlayerCharactersManager>.instance.selectedPlayer.actionController.equippedWeapon;

		if(equippedWeapon != null)
		{
			weapon = equippedWeapon as EntityWeapon_ProjectileWeapon;
		}
	}

	private void Update()
	{
		if(weapon == null)
		{
			return;
		}

		UpdateStatus();
	}

	/// <summary>
	/// heatAmount is used directly as fill amount and alpha, so 0.6 fills the meter to 60% and
	/// gives the overlay alpha 0.6; meter and overlay are hidden only when heat is exactly 0.
	/// </summary>
	private void UpdateStatus()
	{
		this.labelOverheat.SetActive(weapon.isOverheat);
		this.heatMeter.gameObject.SetActive(weapon.heatAmount > 0f);
		this.heatMeter.fillAmount = weapon.heatAmount;
		this.heatOverlay.gameObject.SetActive(weapon.heatAmount > 0f);
		UnityEngine.Color color = this.heatOverlay.color;
		color.a = weapon.heatAmount;
		this.heatOverlay.color = color;
	}
}
/// <summary>
/// Keeps an alert level in 0–1, reports it as a value and as formatted percent text, and raises
/// events when it sits at either end.
/// </summary>
public class AlertLevelIndicator : UnityEngine.MonoBehaviour {
    public string alertLevelPercentTextFormat = "{0}%";
    public UnityEngine.UI.InputField.OnChangeEvent onAlertLevelPercentTextChanged;
    public UnityEngine.UI.Slider.SliderEvent onAlertLevelChanged;
    public UnityEngine.Events.UnityEvent alertMaxEvent;
    public UnityEngine.Events.UnityEvent alertMinEvent;

    private string alertLevelPercentText;
    private float _alertLevel;
    public float alertLevel {
        get {
            return this._alertLevel;
        }
        set {
            // Values are clamped first, so anything at or above 1 becomes exactly 1 and fires
            // alertMaxEvent, and anything at or below 0 fires alertMinEvent; the events fire on
            // every assignment at a bound, not only when it is first reached.
            this._alertLevel = UnityEngine.Mathf.Clamp01(value);

            if (this.onAlertLevelChanged != null) {
                this.onAlertLevelChanged.Invoke(this._alertLevel);
            }
            // 0.456 rounds to 46 and formats as "46%" with the default format.
            int percent = UnityEngine.Mathf.RoundToInt(this._alertLevel * 100f);
            this.alertLevelPercentText = string.Format(this.alertLevelPercentTextFormat, percent);
            if (this.onAlertLevelPercentTextChanged != null) {
                this.onAlertLevelPercentTextChanged.Invoke(this.alertLevelPercentText);
            }

            if (_alertLevel == 1f)
            {
                alertMaxEvent.Invoke();
            }
            else if (_alertLevel == 0f)
            {
                alertMinEvent.Invoke();
            }
        }
    }
    /// <summary>
    /// f is in percentage points: from 0.5, f = 25 gives 0.25; a negative f raises the level.
    /// </summary>
    public void alertLevelDecreaseBy(float f) {
        this.alertLevel = this.alertLevel - (f / 100f);
    }
}
public class ButtonPauseMenu : UnityEngine.MonoBehaviour {
    public void ShowMenu() {
        // The pause menu opens only while the game state is Started.
        if (Singleton<GameManager>.instance.gameState != GameState.Started) {
            return;
        }
        Singleton<GameUIManager>.instance.pauseMenu.Show();
    }
}
/// <summary>
/// A view that counts down while activated and started, shows the time as minutes, seconds and
/// hundredths, and swaps to an urgent background near the end.
/// </summary>
public class CountdownTimer : ViewController {
    public UnityEngine.UI.Image background;
    public UnityEngine.UI.Text textTimer;
    public string timeFormat = "{0:00}:{1:00}.{2:00}";
    public float urgentTime = 10f;
    public bool started;
    public float speed = 1f;
    public bool unscaledTimeUpdate;
    public UnityEngine.Sprite backgroundSpriteNormal;
    public UnityEngine.Sprite backgroundSpriteUrgent;
    private float _countdown;
    public float countdown {
        get {
            return this._countdown;
        }
        set {
            this._countdown = value;
            this.UpdateTimer();
        }
    }
    private void Update() {
        if (Singleton<GameManager>.instance.isPaused) {
            return;
        }
        if (this.viewState == ViewState.Activated && this.started) {
            // The step is speed times the frame delta, either scaled or unscaled; at speed 1.5 and
            // a 0.02s delta, 0.03s is removed.
            this.countdown -= this.speed * (this.unscaledTimeUpdate ? GameTime.unscaledDeltaTime : GameTime.deltaTime);
            // Reaching zero clamps the value but leaves started set, so the timer keeps writing 0
            // each frame.
            if (this.countdown < 0f) {
                this.countdown = 0f;
            }
        }
    }
    public void StartCountdown() {
        this.started = true;
    }
    public void PauseCountdown() {
        this.started = false;
    }
    /// <summary>
    /// Every countdown assignment lands here, so text and background always follow the value.
    /// </summary>
    public void UpdateTimer() {
        System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(this.countdown);
        // 75.25 seconds gives 1 minute, 15 seconds and 250 ms, shown as "01:15.25";
        // TimeSpan.Minutes excludes whole hours, so 3700 seconds shows "01:40.00".
        this.textTimer.text = string.Format(this.timeFormat, timeSpan.Minutes, timeSpan.Seconds, timeSpan.Milliseconds / 10);
        // The comparison is inclusive, so exactly urgentTime and a finished timer at 0 both use
        // the urgent sprite.
        this.background.sprite = (timeSpan.TotalSeconds <= this.urgentTime ? this.backgroundSpriteUrgent : this.backgroundSpriteNormal);
    }
    /// <summary>
    /// The countdown is set before showing so the first displayed text already matches the
    /// duration.
    /// </summary>
    public void Show(float duration) {
        this.countdown = duration;
        this.started = true;
        this.Show();
    }
    /// <summary>
    /// Deactivation also stops the count, so a reactivated view stays still until StartCountdown or
    /// Show is called.
    /// </summary>
    protected override void DeactivateView() {
        base.DeactivateView();
        this.started = false;
    }
}
/// <summary>
/// Shows a counter and plays a scale punch on its text each time the count is set.
/// </summary>
public class CronPanelController : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text textCronCount;
    public float textCronCountTweenDuration = 0.3f;
    public float textCronCountTweenScale = 1.2f;
    public UnityEngine.AnimationCurve textCronCountTweenCurve;
    private DG.Tweening.Tween textCronCountTween;
    private int _cronCount;

    public int cronCount {
        get {
            return this._cronCount;
        }
        // The first assignment builds a reusable scale tween with the custom curve, on unscaled
        // time and with auto-kill off; later assignments complete it and restart it from the
        // beginning so each change replays the punch.
        set {
            this._cronCount = value;
            this.textCronCount.text = this._cronCount.ToString();
            if (this.textCronCountTween != null) {
                DG.Tweening.TweenExtensions.Complete(this.textCronCountTween);
                DG.Tweening.TweenExtensions.Restart(this.textCronCountTween, true, -1f);
            } else {
                // The scale is reset to 1 before the tween is created, so the tween starts from
                // the normal size.
                this.textCronCount.transform.localScale = UnityEngine.Vector3.one;
                this.textCronCountTween = DG.Tweening.TweenSettingsExtensions.SetUpdate(
					DG.Tweening.TweenSettingsExtensions.SetAutoKill(
						DG.Tweening.TweenSettingsExtensions.SetEase(
							DG.Tweening.ShortcutExtensions.DOScale(
								this.textCronCount.transform,
								this.textCronCountTweenScale,
								this.textCronCountTweenDuration
							),
							this.textCronCountTweenCurve
						),
						false
					),
					true
				);
            }
        }
    }
    /// <summary>
    /// With auto-kill off the tween would otherwise stay alive after the component is gone.
    /// </summary>
    private void OnDestroy() {
        if (this.textCronCountTween != null) {
            DG.Tweening.TweenExtensions.Kill(this.textCronCountTween, false);
        }
    }
}
public class EndingViewController : UIViewController {
    public UnityEngine.CanvasGroup thanksPanel;
    public UnityEngine.CanvasGroup splashImagePanel;
}
/// <summary>
/// Maps a 0–1 energy value onto a sub-range of a slider and flashes an indicator when energy is
/// insufficient.
/// </summary>
public class EnergySlider : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Slider slider;
    public float rangeMin;
    public float rangeMax = 1f;
    public UnityEngine.UI.Image energyInsufficientIndicator;
    public float energyInsufficientIndicatorTweenDuration = 0.2f;
    public float energyInsufficientIndicatorTweenAlpha = 0.7f;
    private DG.Tweening.Tween energyInsufficientIndicatorTween;

    /// <summary>
    /// The tween is killed and cleared on disable so the next request rebuilds it, and the
    /// indicator is hidden.
    /// </summary>
    private void OnDisable() {
        if (this.energyInsufficientIndicatorTween != null) {
            DG.Tweening.TweenExtensions.Kill(this.energyInsufficientIndicatorTween, false);
            this.energyInsufficientIndicatorTween = null;
        }
        this.energyInsufficientIndicator.gameObject.SetActive(false);
    }
    public void SetValue(float value) {
        // The 0–1 input goes through MathHelper.Map into rangeMin..rangeMax before it reaches the
        // slider.
        this.slider.value = MathHelper.Map(value, 0f, 1f, this.rangeMin, this.rangeMax);
    }
    /// <summary>
    /// Built once: a fade to the configured alpha on unscaled time with a Flash ease and four yoyo
    /// loops, so it goes up and down twice; on play it shows the indicator at alpha 0, on
    /// completion it hides it and zeroes the alpha again. Auto-kill is off so later calls can
    /// restart it.
    /// </summary>
    public void DisplayEnergyInsufficientIndicator() {
        if (this.energyInsufficientIndicatorTween == null) {
            this.energyInsufficientIndicatorTween = DG.Tweening.TweenSettingsExtensions.OnComplete<DG.Tweening.Tweener>(
				DG.Tweening.TweenSettingsExtensions.OnPlay(
					DG.Tweening.TweenSettingsExtensions.SetLoops(
						DG.Tweening.TweenSettingsExtensions.SetEase(
							DG.Tweening.TweenSettingsExtensions.SetAutoKill(
								DG.Tweening.TweenSettingsExtensions.SetUpdate(
									DG.Tweening.DOTweenModuleUI.DOFade(
										this.energyInsufficientIndicator,
										this.energyInsufficientIndicatorTweenAlpha,
										this.energyInsufficientIndicatorTweenDuration
									),
									true
								),
								false
							),
							DG.Tweening.Ease.Flash
						),
						4,
						DG.Tweening.LoopType.Yoyo
					),
					delegate() {
						this.energyInsufficientIndicator.gameObject.SetActive(true);
						UnityEngine.Color color = this.energyInsufficientIndicator.color;
						color.a = 0f;
						this.energyInsufficientIndicator.color = color;
					}
				),
				delegate
				{
					this.energyInsufficientIndicator.gameObject.SetActive(false);
					UnityEngine.Color color = this.energyInsufficientIndicator.color;
					color.a = 0f;
					this.energyInsufficientIndicator.color = color;
				}
			);
        } else {
            DG.Tweening.TweenExtensions.Restart(this.energyInsufficientIndicatorTween, true, -1f);
        }
    }
}
/// <summary>
/// Animates a vision overlay, plays activate and deactivate sounds, and flags low energy to the
/// animator from the selected player's energy.
/// </summary>
public class EnergyVisionViewController : UnityEngine.MonoBehaviour {
    public float lowEnergyThreshold = 2f;
    public UnityEngine.Animator animator;
    public UnityEngine.AudioClip activateSound;
    public UnityEngine.AudioClip deactivateSound;

    protected readonly int AnimState_Activate = UnityEngine.Animator.StringToHash("Activate");
    protected readonly int AnimParam_LowEnergy = UnityEngine.Animator.StringToHash("lowEnergy");
    protected bool _lowEnergy;

    /// <summary>
    /// The animator parameter is written only when the flag changes.
    /// </summary>
    public bool lowEnergy {
        get {
            return this._lowEnergy;
        }
        protected set {
            if (this._lowEnergy == value) {
                return;
            }
            this._lowEnergy = value;
            this.animator.SetBool(this.AnimParam_LowEnergy, this._lowEnergy);
        }
    }
    /// <summary>
    /// Activation resets the flag and plays the Activate state; the explicit SetBool is needed
    /// because the setter skips writing when the flag is already false.
    /// </summary>
    public virtual void ToggleActive(bool active) {
        base.gameObject.SetActive(active);
        if (active) {
            this.lowEnergy = false;
            this.animator.Play(this.AnimState_Activate);
            this.animator.SetBool(this.AnimParam_LowEnergy, false);
        }
        AudioManager.PlaySoundOneShot(active ? this.activateSound : this.deactivateSound);
    }
    protected virtual void Update() {
        float energy = Singleton<PlayerCharactersManager>.instance.selectedPlayer.energy;
        // The threshold is strict, so energy equal to it is not low.
        this.lowEnergy = (energy < this.lowEnergyThreshold);
    }
}
/// <summary>
/// Holds a contamination rate clamped to 0–1 and reports every assignment to onValueUpdated.
/// </summary>
public class EntityContaminationTimer : UnityEngine.MonoBehaviour {
    private float _contaminationRate;
    public UnityEngine.UI.Slider.SliderEvent onValueUpdated;
    public virtual float contaminationRate {
        get {
            return this._contaminationRate;
        }
        set {
            this._contaminationRate = UnityEngine.Mathf.Clamp01(value);
            if (this.onValueUpdated != null) {
                this.onValueUpdated.Invoke(this._contaminationRate);
            }
        }
    }
    /// <summary>
    /// Reassigning the current value pushes it once to the listeners at startup.
    /// </summary>
    protected virtual void Start() {
        this.contaminationRate = this.contaminationRate;
    }
    public void Initialize() {
        this.contaminationRate = 0f;
    }
}
/// <summary>
/// Relays an entity's HP changes as raw values, percentages, a 0–1 fraction and formatted texts
/// through optional events.
/// </summary>
public class EntityHPDisplay : UnityEngine.MonoBehaviour {
    public Entity entity;
    public UnityEngine.UI.Slider.SliderEvent onHpValueUpdated;
    public UnityEngine.UI.Slider.SliderEvent onHpPercentValueUpdated;
    public UnityEngine.UI.Slider.SliderEvent onHpRangeValueUpdated;
    public UnityEngine.UI.InputField.OnChangeEvent onHpTextUpdated;
    public UnityEngine.UI.InputField.OnChangeEvent onHpPercentTextUpdated;
    public string hpStringFormat = "{0}";
    public string hpPercentStringFormat = "{0}%";
    /// <summary>
    /// Without an entity nothing is subscribed; otherwise the current HP is sent once right after
    /// subscribing so listeners start in sync.
    /// </summary>
    private void Start() {
        if (this.entity == null) {
            return;
        }
        this.entity.HPUpdatedEvent += this.OnEntityHpUpdated;
        this.OnEntityHpUpdated(this.entity.hp);
    }
    /// <summary>
    /// Unsubscribes so the entity's event no longer points at a destroyed display.
    /// </summary>
    private void OnDestroy() {
        if (this.entity != null) {
            this.entity.HPUpdatedEvent -= this.OnEntityHpUpdated;
        }
    }
    private void OnEntityHpUpdated(int hp) {
        if (this.onHpValueUpdated != null) {
            this.onHpValueUpdated.Invoke(hp);
        }
        if (this.onHpTextUpdated != null) {
            this.onHpTextUpdated.Invoke(string.Format(this.hpStringFormat, hp));
        }
        float hpPercent = 0f;
        if (this.entity != null) {
            // The cast avoids integer division: 25 of 75 HP gives 33.33 rather than 0, and the
            // range event then receives 0.3333.
            hpPercent = (float)hp / this.entity.hpMax * 100f;
        }
        if (this.onHpRangeValueUpdated != null) {
            this.onHpRangeValueUpdated.Invoke(hpPercent * 0.01f);
        }
        if (this.onHpPercentValueUpdated != null) {
            this.onHpPercentValueUpdated.Invoke(hpPercent);
        }
        if (this.onHpPercentTextUpdated != null) {
            // hpPercent is a float, so the default "{0}%" prints fractions such as "33.33333%"
            // unless the format sets precision.
            this.onHpPercentTextUpdated.Invoke(string.Format(this.hpPercentStringFormat, hpPercent));
        }
    }
}
/// <summary>
/// Shares a score and level either through the Facebook SDK feed share or by opening a feed dialog
/// URL built from the configured fields.
/// </summary>
public class FacebookShareScore : UnityEngine.MonoBehaviour {
    public string AppID;
    public string Link;
    public string Picture;
    public string Name;
    public string Caption;
    public string Description;
    public bool useFacebookSdkFeedShare;

    /// <summary>
    /// Caption and Description are format strings taking the score as {0} and the level as {1}.
    /// </summary>
    private string GetFormattedCaption(int score, int level) {
        return string.Format(this.Caption, score, level);
    }

    private string GetFormattedDescription(int score, int level) {
        return string.Format(this.Description, score, level);
    }

    public void ShareScoreOnFB(int score, int level) {
        if (this.useFacebookSdkFeedShare) {
            // On the SDK path nothing happens while FB is not yet initialized.
            if (Facebook.Unity.FB.IsInitialized) {
                Facebook.Unity.FB.FeedShare(string.Empty, new System.Uri(this.Link),
                    this.Name, GetFormattedCaption(score, level), GetFormattedDescription(score, level),
                    new System.Uri(this.Picture), string.Empty, null);
            }
        } else {
            // Only spaces in name, caption and description are replaced with %20; Link and Picture
            // are appended as they are.
            string url = "https://www.facebook.com/dialog/feed?app_id=" + this.AppID + "&link=" + this.Link + "&picture=" + this.Picture + "&name=" + this.ReplaceSpace(this.Name) + "&caption=" + this.ReplaceSpace(GetFormattedCaption(score, level)) + "&description=" + this.ReplaceSpace(GetFormattedDescription(score, level)) + "&redirect_uri=https://facebook.com/";

            UnityEngine.Application.OpenURL(url);
        }
    }

    private string ReplaceSpace(string val) {
        return val.Replace(" ", "%20");
    }
}
/// <summary>
/// A virtual button for one gadget slot that shows the equipped gadget's icon and a cooldown fill.
/// </summary>
public class GadgetButton : VirtualButton {
    public int gadgetIndex;
    public UnityEngine.UI.Image imageIcon;
    public bool useCustomIconImage;
    public UnityEngine.UI.Image imageCooldownSlider;
    protected float _cooldownCountdownProgress;

    public float cooldownCountdownProgress {
        get {
            return this._cooldownCountdownProgress;
        }
        set {
            // The value is clamped, the slider is hidden at 0 and shown at 1, values in between
            // leave its visibility as it was, and the fill is always updated.
            this._cooldownCountdownProgress = UnityEngine.Mathf.Clamp01(value);
            if (this.imageCooldownSlider != null) {
                if (this._cooldownCountdownProgress <= 0f) {
                    this.imageCooldownSlider.gameObject.SetActive(false);
                }
                if (this._cooldownCountdownProgress >= 1f) {
                    this.imageCooldownSlider.gameObject.SetActive(true);
                }
                this.imageCooldownSlider.fillAmount = this._cooldownCountdownProgress;
            }
        }
    }
    /// <summary>
    /// Start runs as a coroutine and waits for a fixed-update step before the first icon lookup.
    /// </summary>
    private System.Collections.IEnumerator Start() {
        yield return new UnityEngine.WaitForFixedUpdate();
        this.UpdateImageIcon();
        yield break;
    }
    public void UpdateImageIcon() {
        // A custom icon set through SetCustomIconImage is never overwritten by the gadget lookup.
        if (this.useCustomIconImage) {
            return;
        }
        PlayerEntity selectedPlayer = Singleton<PlayerCharactersManager>.instance.selectedPlayer;
        GadgetId id = GadgetId.Undefined;
        if (selectedPlayer != null) {
            Gadget equippedGadget = selectedPlayer.actionController.GetEquippedGadget(this.gadgetIndex);
            if (equippedGadget != null) {
                id = equippedGadget.gadgetId;
            }
        }
        // No selected player or no gadget in this slot both leave the id Undefined, which hides
        // the icon.
        if (id == GadgetId.Undefined) {
            this.imageIcon.gameObject.SetActive(false);
        } else {
            this.imageIcon.gameObject.SetActive(true);
            this.imageIcon.sprite = GadgetInfoManager.LoadGadgetIcon(id);
        }
    }
    /// <summary>
    /// Sets the flag first so later UpdateImageIcon calls leave this sprite in place.
    /// </summary>
    public void SetCustomIconImage(UnityEngine.Sprite sprite) {
        this.useCustomIconImage = true;
        this.imageIcon.sprite = sprite;
        this.imageIcon.gameObject.SetActive(true);
    }
}
