/*
 * Makes an entity explodable: Explode kills it with no attacker.
 */
using UnityEngine;

public class ExplosibleEntity : Entity, IExplosible
{
    public void Explode()
    {
        this.Kill(null, true);
    }
}
