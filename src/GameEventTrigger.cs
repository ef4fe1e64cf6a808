/*
 * Plays a game event when a player enters the trigger, either at once or after delay seconds of
 * real time, and by default then deactivates itself. TriggerEvent uses the assigned eventObject
 * first and falls back to eventName. Subclasses can override the enter handler, TriggerEvent and
 * the hook that receives the event object built from eventName.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameEventTrigger : MonoBehaviour
{
    public string eventName;
    public GameEventObject eventObject;
    public float delay;
    public bool deactivateOnTriggered = true;

    protected virtual void OnTriggerEnter(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            if (delay <= 0)
            {
                this.TriggerEvent();
            }
            else
            {
                // Each entry starts its own wait; with deactivateOnTriggered, the first one to
                // fire deactivates the object and Unity stops the others.
                StartCoroutine(DelayTriggerEvent(delay));
            }
        }
    }

    private IEnumerator DelayTriggerEvent(float delay)
    {
        // Real time ignores Time.timeScale, so the delay still runs out while the game is paused.
        yield return new WaitForSecondsRealtime(delay);
        this.TriggerEvent();
    }

    public virtual void TriggerEvent()
    {
        // A delayed or direct call on an inactive trigger does nothing, so a trigger that has
        // already fired and deactivated itself cannot fire again.
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }

        if (eventObject != null)
        {
            GameEventManager.instance.PlayEvent(this.eventObject, false);
        }
        else if (!String.IsNullOrEmpty(this.eventName))
        {
            GameEventManager.instance.PlayEvent(this.eventName, OnGameEventInitialization, false);
        }

        if (this.deactivateOnTriggered)
        {
            this.gameObject.SetActive(false);
        }
    }

    protected virtual void OnGameEventInitialization(GameEventObject eventObject)
    {
    }

    protected virtual void OnDrawGizmos()
    {
    }
}
