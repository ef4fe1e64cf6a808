using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Damages the entities inside its trigger every frame while enabled; each entity's own
/// damageDuration spaces the hits.
/// </summary>
public class DamageTrigger : MonoBehaviour
{
    public int damage = 1;

    // Kept while disabled too, since trigger messages still arrive then.
    private List<Entity> _entities = new List<Entity>();

    private void OnTriggerEnter(Collider otherCollider)
    {
        Entity entity = otherCollider.GetComponent<Entity>();
        if (entity != null && !_entities.Contains(entity))
        {
            _entities.Add(entity);
        }
    }

    private void OnTriggerExit(Collider otherCollider)
    {
        _entities.Remove(otherCollider.GetComponent<Entity>());
    }

    private void Update()
    {
        for (int i = _entities.Count - 1; i >= 0; i--)
        {
            Entity entity = _entities[i];
            if (entity == null)
            {
                _entities.RemoveAt(i);
            }
            else if (entity.gameObject.activeInHierarchy && !entity.ShouldIgnoreDamageCollision(gameObject))
            {
                entity.ApplyDamage(damage, entity.transform.position, null);
            }
        }
    }
}
