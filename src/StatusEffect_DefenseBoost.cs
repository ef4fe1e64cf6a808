/// <summary>
/// Replaces the owner's defenseMultiplier with its own value, 2 by default, when added, keeps the
/// previous value, and restores it on removal.
/// </summary>
public class StatusEffect_DefenseBoost : PowerBoostStatusEffect
{
    private float originalDefenseMultiplier;
    public float defenseMultiplier = 2f;

    public override void OnAdded()
    {
        base.OnAdded();

        originalDefenseMultiplier = effectController.owner.defenseMultiplier;
        effectController.owner.defenseMultiplier = defenseMultiplier;
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        effectController.owner.defenseMultiplier = originalDefenseMultiplier;
    }
}
