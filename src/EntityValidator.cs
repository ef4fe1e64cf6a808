/*
 * Decides whether an object may pass. The object needs an Entity on a layer in validObjectsLayers,
 * and its tag must not be in invalidEntityTags; a DisguiseIdentity's fake tag is checked instead
 * of the real one unless ignoreDisguisedEntity is set. Each check can also raise a success or
 * failure UnityEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class EntityValidator : MonoBehaviour
{
    public UnityEvent onValidationSucceeded;
    public UnityEvent onValidationFailed;
    public List<EntityTag> invalidEntityTags;
    public bool ignoreDisguisedEntity;
    public bool invokeValidationEvents;

    /// <summary>
    /// -1 sets every bit, so every layer is valid by default.
    /// </summary>
    public LayerMask validObjectsLayers = -1;

    public bool IsValidEntity(GameObject target)
    {
        Entity entity = target.GetComponent<Entity>();

        // An object without an Entity is rejected here before Validate runs, so it raises no
        // failure event.
        if (entity == null)
        {
            return false;
        }

        return this.IsValidEntity(entity);
    }

    public bool IsValidEntity(Entity entity)
    {
        bool isValid = this.Validate(entity);

        // The events fire on every call, so repeated checks of the same entity raise them each
        // time.
        if (this.invokeValidationEvents)
        {
            if (isValid)
            {
                if (onValidationSucceeded != null)
                    onValidationSucceeded.Invoke();
            }
            else
            {
                if (onValidationFailed != null)
                    onValidationFailed.Invoke();
            }
        }

        return isValid;
    }

    private bool Validate(Entity entity)
    {
        if (!LayerHelper.ContainsLayer(this.validObjectsLayers, entity.gameObject.layer))
        {
            return false;
        }

        EntityTag entityTag = entity.entityTag;
        // A disguised entity is judged by its fake tag, so an entity whose real tag is listed can
        // pass under a tag that is not.
        if (!this.ignoreDisguisedEntity)
        {
            var disguiseIdentity = entity.GetComponent<DisguiseIdentity>();
            if (disguiseIdentity != null)
            {
                entityTag = disguiseIdentity.fakeEntityTag;
            }
        }
        if (this.invalidEntityTags != null && this.invalidEntityTags.Contains(entityTag))
        {
            return false;
        }
        return true;
    }
}
