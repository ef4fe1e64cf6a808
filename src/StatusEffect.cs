/*
 * Timed effect: each frame adds to elapsedTime, and once that passes duration the timer resets and
 * the controller is asked to remove the effect. Initialize sets the controller and duration,
 * ReActivate restarts the timer, and OnAdded and OnRemoved are empty hooks for subclasses.
 */
using UnityEngine;

public abstract class StatusEffect : MonoBehaviour
{
    public StatusEffectController effectController
    {
        get;
        set;
    }

    public bool removeOnHurt;
    public StatusEffectPositionAnchor positionAnchor;
    [HideInInspector]
    public float duration = 1f;

    protected float elapsedTime = 0f;

    /// <summary>
    /// Reuses the current duration field, which is 1 unless changed.
    /// </summary>
    public void Initialize(StatusEffectController effectController)
    {
        Initialize(effectController, duration);
    }

    public virtual void Initialize(StatusEffectController effectController, float duration)
    {
        this.effectController = effectController;
        this.duration = duration;
        elapsedTime = 0f;
    }

    public virtual void ReActivate()
    {
        elapsedTime = 0f;
    }

    protected virtual void Update()
    {
        elapsedTime += Time.deltaTime;

        if (elapsedTime > duration)
        {
            elapsedTime = 0f;
            effectController.Remove(this);
        }
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
        elapsedTime = 0f;
    }

    public virtual void OnAdded()
    {

    }

    public virtual void OnRemoved()
    {
  
    }

}
