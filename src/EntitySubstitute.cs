/*
 * Stands in for another entity: damage, forces and the hurt state all pass straight through to
 * originalEntity, so hits on this object affect that entity instead.
 */
using UnityEngine;

public class EntitySubstitute : Entity
{
    public Entity originalEntity;

    public override bool isHurt => this.originalEntity.isHurt;

    public override void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker, bool breakDefense, float hurtDuration, EntityDamageType damageType, Vector3 force, ForceMode forceMode)
    {
        this.originalEntity.ApplyDamage(damage, hitPosition, attacker, breakDefense, hurtDuration, damageType, force, forceMode);
    }

    public override void AddForce(Vector3 force, ForceMode forceMode)
    {
        this.originalEntity.AddForce(force, forceMode);
    }
}
