using UnityEngine;

/// <summary>
/// An explosion: explodes what is IExplosible inside its trigger and damages other entities there
/// in the name of ownerEntity.
/// </summary>
public class ExplosionObject : MonoBehaviour
{
    public int damage = 1;

    public Entity ownerEntity { get; set; }

    private void OnTriggerEnter(Collider otherCollider)
    {
        IExplosible explosible = otherCollider.GetComponent<IExplosible>();
        if (explosible != null)
        {
            explosible.Explode();
            return;
        }

        // The owner is not hurt by its own explosion.
        Entity entity = otherCollider.GetComponent<Entity>();
        if (entity != null && entity != ownerEntity)
        {
            entity.ApplyDamage(damage, transform.position, ownerEntity);
        }
    }
}
