/// <summary>
/// Replaces the owner's speedMultiplier with its own value, 2 by default, when added, saves the
/// previous value, and restores it when removed.
/// </summary>
public class StatusEffect_SpeedBoost : PowerBoostStatusEffect
{
    private float originalSpeedMultiplier;
    public float speedMultiplier = 2f;

    public override void OnAdded()
    {
        base.OnAdded();

        originalSpeedMultiplier = effectController.owner.speedMultiplier;
        effectController.owner.speedMultiplier = speedMultiplier;
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        effectController.owner.speedMultiplier = originalSpeedMultiplier;
    }
}
