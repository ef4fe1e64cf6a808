using System;
using UnityEngine;

/// <summary>
/// The life of a view: Show activates it, Close hides it. UIViewController shares this
/// implementation.
/// </summary>
public class ViewController : MonoBehaviour
{
    public event Action ViewStartClosingEvent;

    public ViewState viewState { get; private set; }

    public void Show()
    {
        gameObject.SetActive(true);
        viewState = ViewState.Activated;

        ActivateView();
    }

    /// <summary>
    /// Listeners of ViewStartClosingEvent run while the view is still open.
    /// </summary>
    public void Close()
    {
        if (ViewStartClosingEvent != null)
        {
            ViewStartClosingEvent();
        }

        DeactivateView();

        viewState = ViewState.Deactivated;
        gameObject.SetActive(false);
    }

    protected virtual void ActivateView()
    {
    }

    protected virtual void DeactivateView()
    {
    }
}
