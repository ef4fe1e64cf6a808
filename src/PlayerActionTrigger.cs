using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Invokes a UnityEvent after delayInvoke seconds when a player enters.
/// </summary>
public class PlayerActionTrigger : MonoBehaviour
{
    public UnityEvent triggerEnterEvent;
    public float delayInvoke;
    public bool deactivateOnTriggered = true;

    protected virtual void OnTriggerEnter(Collider otherCollider)
    {
        var character = otherCollider.GetComponent<PlayerEntity>();
        if (character != null)
        {
            if (this.triggerEnterEvent != null)
            {
                // Invoke is a MonoBehaviour timer that deactivating this object does not cancel, so
                // with deactivateOnTriggered the event still fires after delayInvoke.
                Invoke("InvokeEvent", this.delayInvoke);
            }
            if (this.deactivateOnTriggered)
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    public void InvokeEvent()
    {
        this.triggerEnterEvent.Invoke();
    }
}
