using System;
using UnityEngine;

/// <summary>
/// Flies along its forward direction. It damages the first entity it hits that does not share its
/// tag, raises HitTargetEvent, and is then killed, which spawns its destruction effect; any other
/// solid collider stops it too.
/// </summary>
public class Projectile : Entity
{
    public event Action<Entity> HitTargetEvent;

    public float speed = 10f;
    public int damage = 1;

    /// <summary>
    /// A projectile spawned again from the pool flies and hits again.
    /// </summary>
    protected virtual void OnEnable()
    {
        ResetStats();
    }

    protected virtual void Update()
    {
        transform.position += transform.forward * speed * Time.deltaTime;
    }

    private void OnTriggerEnter(Collider otherCollider)
    {
        TriggerEnter(otherCollider, true);
    }

    /// <summary>
    /// Also called by objects that handle the contact themselves, such as a Barrier, which passes
    /// its own collider.
    /// </summary>
    public void TriggerEnter(Collider otherCollider, bool ignoreTriggerCollider)
    {
        // Only the first hit counts.
        if (isDestroyed)
        {
            return;
        }

        if (ignoreTriggerCollider && otherCollider.isTrigger)
        {
            return;
        }

        IHitable hitable = otherCollider.GetComponent<IHitable>();
        if (hitable != null && !hitable.canHit)
        {
            return;
        }

        Entity entity = otherCollider.GetComponent<Entity>();
        if (entity != null)
        {
            if (entity.entityTag == entityTag)
            {
                return;
            }

            if (entity.ShouldIgnoreDamageCollision(gameObject))
            {
                entity.OnDamagePassedBy(this);
                return;
            }

            entity.ApplyDamage(damage, transform.position, this);

            // Raised after the damage, so listeners can tell whether the target got hurt.
            if (HitTargetEvent != null)
            {
                HitTargetEvent(entity);
            }
        }

        Kill(null);
    }
}
