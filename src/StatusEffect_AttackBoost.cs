/// <summary>
/// Replaces the owner's attackMultiplier with its own value, 2 by default, when added, saves the
/// previous value, and restores it when removed.
/// </summary>
public class StatusEffect_AttackBoost : PowerBoostStatusEffect
{
    private float originalAttackMultiplier;
    public float attackMultiplier = 2f;

    public override void OnAdded()
    {
        base.OnAdded();

        originalAttackMultiplier = effectController.owner.attackMultiplier;
        effectController.owner.attackMultiplier = attackMultiplier;
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        effectController.owner.attackMultiplier = originalAttackMultiplier;
    }
}
