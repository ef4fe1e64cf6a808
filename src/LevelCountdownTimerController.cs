/*
 * Drives the shared countdown timer owned by GameUIManager for one level. At Start it shows the
 * timer with duration. Each frame it either closes the timer once the game is completed or over,
 * or finishes the countdown when a started timer reaches zero. With autoDestroy the controller
 * removes itself after either case, which ends these per-frame checks.
 */
using System;
using UnityEngine;

public class LevelCountdownTimerController : MonoBehaviour
{
    public float duration;
    public string countdownFinishedEvent;
    public bool startCountdownOnStart = true;
    public bool autoDestroy = true;

    public event Action CountdownFinishedEvent;

    /// <summary>
    /// Every access goes through the GameUIManager singleton, so this controller keeps no timer of
    /// its own.
    /// </summary>
    public CountdownTimer timer
    {
        get
        {
            return GameUIManager.instance.countdownTimer;
        }
    }

    private void Start()
    {
        if (this.startCountdownOnStart)
        {
            this.StartCountdown();
        }
    }

    private void Update()
    {
        // A finished or lost game takes priority: the timer closes without playing
        // countdownFinishedEvent or raising CountdownFinishedEvent.
        if (GameManager.instance.gameState == GameState.Completed || GameManager.instance.gameState == GameState.GameOver)
        {
            this.timer.Close();
            if (this.autoDestroy)
            {
                Destroy(this.gameObject);
            }
        }
        else if (this.timer.started && this.timer.countdown <= 0)
        {
            this.OnCountdownFinished();
            if (this.autoDestroy)
            {
                Destroy(this.gameObject);
            }
        }
    }

    public void StartCountdown()
    {
        this.timer.Show(this.duration);
    }

    /// <summary>
    /// Unlike StartCountdown, this passes no duration to Show and starts the countdown explicitly.
    /// </summary>
    public void ResumeCountdown()
    {
        this.timer.Show();
        this.timer.StartCountdown();
    }

    /// <summary>
    /// Closes the timer and removes the controller without running any finish handling.
    /// </summary>
    public void Dispose()
    {
        this.timer.Close();
        Destroy(this.gameObject);
    }

    private void OnCountdownFinished()
    {
        this.timer.Close();
        if (!String.IsNullOrEmpty(this.countdownFinishedEvent))
        {
            GameEventManager.instance.PlayEvent(this.countdownFinishedEvent, null, false);
        }
        if (CountdownFinishedEvent != null)
            CountdownFinishedEvent();
    }
}
