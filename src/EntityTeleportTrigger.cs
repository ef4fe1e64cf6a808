/*
 * Sends valid entities that enter the trigger to a destination, either instantly or with a DOTween
 * move, optionally copying its rotation and hiding the object while it moves. A
 * TeleportingEntityTag is added to each teleported object. When an object that already has the tag
 * enters a trigger, Detach is called and no teleport happens, so an entity arriving inside another
 * trigger is not sent on again.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class EntityTeleportTrigger : MonoBehaviour
{
    public Transform destination;
    public bool followDestinationRotation = true;
    public bool deactivateObjectBeforeTeleport;
    public float teleportDuration;
    public Ease teleportEase = Ease.OutQuad;
    public EntityValidator entityValidator;

    private void OnTriggerEnter(Collider other)
    {
        if (this.destination == null)
            return;

        // entityValidator must be assigned; depending on its settings, this check can also raise
        // the validator's success or failure events.
        if (!this.entityValidator.IsValidEntity(other.gameObject))
            return;

        var teleportingTag = other.gameObject.GetComponent<TeleportingEntityTag>();
        if (teleportingTag != null)
        {
            teleportingTag.Detach();
            return;
        }

        var target = other.transform;
        StartCoroutine(Teleport(target));
    }

    private IEnumerator Teleport(Transform target)
    {
        if (deactivateObjectBeforeTeleport)
        {
            // The coroutine runs on this trigger, not on the target, so deactivating the target
            // does not stop it.
            target.gameObject.SetActive(false);
        }

        target.gameObject.AddComponent<TeleportingEntityTag>();

        if (teleportDuration > 0)
        {
            Tweener tween = target.DOMove(destination.position, teleportDuration).SetEase(this.teleportEase);
            // Polls once per frame until the tween stops; Unity's null check ends the coroutine if
            // the target is destroyed mid-move.
            while (target != null && tween.IsPlaying())
            {
                yield return null;
            }
            if (target == null)
            {
                yield break;
            }
        }
        else
        {
            // A teleportDuration of zero or less moves the target in a single step.
            target.position = destination.position;
        }

        if (followDestinationRotation)
        {
            target.rotation = destination.rotation;
        }

        if (deactivateObjectBeforeTeleport)
        {
            target.gameObject.SetActive(true);
        }
    }
}
