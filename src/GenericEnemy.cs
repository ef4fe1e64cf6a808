using System;

/// <summary>
/// Enemy that raises TargetDetectedEvent each time a player enters its detection trigger.
/// </summary>
public class GenericEnemy : Enemy
{
    public EntityTrigger detectionTrigger;

    public event Action<Enemy> TargetDetectedEvent;

    protected virtual void Start()
    {
        detectionTrigger.onTriggerEnter.AddListener(OnDetectionTriggerEnter);
    }

    private void OnDetectionTriggerEnter(Entity entity)
    {
        if (entity is PlayerEntity && TargetDetectedEvent != null)
        {
            TargetDetectedEvent(this);
        }
    }
}
