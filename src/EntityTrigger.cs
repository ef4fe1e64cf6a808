/*
 * Tracks which entities are inside this trigger and raises UnityEvents when one enters or leaves.
 * An entry is filtered by trigger colliders, the layer mask and the entity tag, and accepted
 * entities are kept in detectedEntities. The entity's DisabledEvent is also hooked, so an entity
 * disabled while inside counts as leaving. An exit event fires only for an entity in the list,
 * whether it comes from OnTriggerExit or the disabled callback, so each enter is matched by at
 * most one exit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class EntityTrigger : MonoBehaviour
{
    [System.Serializable]
    public class EntityTriggerEvent : UnityEvent<Entity> { }

    public List<EntityTag> ignoreEntityTags;
    public bool ignoreDisguisedEntity;
    public bool deactivateOnTriggerEnter;
    public bool deactivateOnTriggerExit;
    public bool ignoreTriggerCollider = true;
    /// <summary>
    /// -1 sets every bit, so by default every layer is detectable.
    /// </summary>
    public LayerMask detectableObjectsLayers = -1;
    public EntityTriggerEvent onTriggerEnter;
    public EntityTriggerEvent onTriggerExit;

    /// <summary>
    /// Entities currently inside; each appears at most once, since it is added only after a
    /// Contains check.
    /// </summary>
    private List<Entity> detectedEntities = new List<Entity>();

    void InvokeTriggerEnterEvent(Entity entity)
    {
        if (onTriggerEnter != null)
            onTriggerEnter.Invoke(entity);
    }

    void InvokeTriggerExitEvent(Entity entity)
    {
        if (onTriggerExit != null)
            onTriggerExit.Invoke(entity);
    }

    private void OnTriggerEnter(Collider otherCollider)
    {
        // Unity sends trigger messages to disabled components too, so this check is what actually
        // silences the trigger.
        if (!this.enabled)
        {
            return;
        }

        if (this.ignoreTriggerCollider && otherCollider.isTrigger)
        {
            return;
        }
        if (!LayerHelper.ContainsLayer(this.detectableObjectsLayers, otherCollider.gameObject.layer))
        {
            return;
        }

        var entity = otherCollider.GetComponent<Entity>();
        if (entity == null)
        {
            return;
        }

        EntityTag entityTag = entity.entityTag;
        // A DisguiseIdentity's fake tag replaces the real one for the ignore check unless
        // ignoreDisguisedEntity is set.
        if (!this.ignoreDisguisedEntity)
        {
            var disguiseIdentity = entity.GetComponent<DisguiseIdentity>();
            if (disguiseIdentity != null)
            {
                entityTag = disguiseIdentity.fakeEntityTag;
            }
        }

        if (this.ignoreEntityTags != null && this.ignoreEntityTags.Contains(entityTag))
        {
            return;
        }

        // Duplicate enters from several colliders of one entity add it once and fire the enter
        // event once, as exit does.
        if (!this.detectedEntities.Contains(entity))
        {
            this.detectedEntities.Add(entity);
            // Removing before adding keeps exactly one subscription, even if this entity was
            // subscribed before and never unsubscribed.
            entity.DisabledEvent -= OnEntityDisabled;
            entity.DisabledEvent += OnEntityDisabled;
            InvokeTriggerEnterEvent(entity);
        }

        // This sits outside the duplicate check, so every accepted entry deactivates the object,
        // even one from an entity already in the list.
        if (this.deactivateOnTriggerEnter)
        {
            this.gameObject.SetActive(false);
        }
    }

    private void OnTriggerExit(Collider otherCollider)
    {
        if (!this.enabled)
        {
            return;
        }

        if (this.ignoreTriggerCollider && otherCollider.isTrigger)
        {
            return;
        }


        // Exit skips the layer and tag filters; being in detectedEntities already shows the entity
        // passed them on entry.
        var entity = otherCollider.GetComponent<Entity>();
        if (entity == null)
        {
            return;
        }

        if (!this.detectedEntities.Contains(entity))
        {
            return;
        }
        this.detectedEntities.Remove(entity);

        InvokeTriggerExitEvent(entity);

        if (this.deactivateOnTriggerExit)
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counts a disabled entity as leaving, because a disabled object may never produce
    /// OnTriggerExit.
    /// </summary>
    private void OnEntityDisabled(Entity entity)
    {
        if (entity == null)
        {
            return;
        }

        // Unsubscribes first so that a later disable of this entity does not call back unless it
        // enters again.
        entity.DisabledEvent -= this.OnEntityDisabled;

        if (this.detectedEntities.Contains(entity))
        {
            this.detectedEntities.Remove(entity);
            InvokeTriggerExitEvent(entity);
        }
    }
}
