/*
 * Merges several EntityTriggers into one pair of enter and exit events. At Start it adds a
 * listener to each trigger's events and raises its own events with the same entity, so an entity
 * inside two triggers produces two enters here.
 */
using System.Collections.Generic;
using UnityEngine;

public class EntityTriggerGroup : MonoBehaviour
{
    public List<EntityTrigger> entityTriggers = new List<EntityTrigger>();
    public EntityTrigger.EntityTriggerEvent onTriggerEnter;
    public EntityTrigger.EntityTriggerEvent onTriggerExit;

    private void Start()
    {
        // Only the triggers listed when Start runs are hooked up; triggers added to the list later
        // are never listened to.
        for (int i=0; i<entityTriggers.Count; i++)
        {
            var entityTrigger = entityTriggers[i];
            if (entityTrigger == null)
                continue;
            entityTrigger.onTriggerEnter.AddListener(this.OnEntityTriggerEnter);
            entityTrigger.onTriggerExit.AddListener(this.OnEntityTriggerExit);
        }
    }

    private void OnEntityTriggerEnter(Entity entity)
    {
        if (onTriggerEnter != null)
            onTriggerEnter.Invoke(entity);
    }

    private void OnEntityTriggerExit(Entity entity)
    {
        if (onTriggerExit != null)
            onTriggerExit.Invoke(entity);
    }
}
