/*
 * Breaks a breakable object it touches when this breaker's level is at least the object's level,
 * passing this object to Break, then raises BreakObjectEvent with the collider. For example, level
 * 2 breaks level 1 and level 2 objects but not level 3.
 */
using System;
using UnityEngine;

public class ObjectBreaker : MonoBehaviour
{
    public int level = 1;

    public event Action<Collider> BreakObjectEvent;

    private void OnTriggerEnter(Collider otherCollider)
    {
        IBreakableObject breakableObject = otherCollider.GetComponent<IBreakableObject>();
        if (breakableObject != null)
        {
            if (this.level >= breakableObject.level)
            {
                breakableObject.Break(gameObject);
                if (this.BreakObjectEvent != null)
                    this.BreakObjectEvent(otherCollider);
            }
        }
    }
}
