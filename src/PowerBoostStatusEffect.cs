/*
 * Spawns its activation effect prefab from the object pool at the object's position plus an
 * offset, both when first added and when reactivated; with no prefab set, nothing spawns.
 */
using UnityEngine;

public class PowerBoostStatusEffect : StatusEffect
{
    public Transform activationEffectPrefab;
    public Vector3 activationEffectOffset;

    public override void OnAdded()
    {
        base.OnAdded();

        TriggerActivationEffect();
    }

    public override void ReActivate()
    {
        base.ReActivate();

        TriggerActivationEffect();
    }

    protected void TriggerActivationEffect()
    {
        if (activationEffectPrefab != null)
        {
            ObjectPool.Spawn(activationEffectPrefab, transform.position + activationEffectOffset);
        }
    }

}
