using UnityEngine;

/// <summary>
/// A loading view showing one panel per state: loading, failed, or loaded.
/// </summary>
public class LoadingViewController : UIViewController
{
    /// <summary>
    /// Failed and LoadingFailed show the failed panel; Loaded and Success show the loaded panel.
    /// </summary>
    public enum State
    {
        Loading,
        Failed,
        Loaded,
        LoadingFailed,
        Success
    }

    public GameObject loadingPanel;
    public GameObject failedPanel;
    public GameObject loadedPanel;

    public State state { get; private set; }

    /// <summary>
    /// Each state sets all three panels, so only the current state's panel is left on.
    /// </summary>
    public void ChangeState(State state)
    {
        this.state = state;

        bool failed = state == State.Failed || state == State.LoadingFailed;
        bool loaded = state == State.Loaded || state == State.Success;

        loadingPanel.SetActive(state == State.Loading);
        failedPanel.SetActive(failed);
        loadedPanel.SetActive(loaded);
    }
}
