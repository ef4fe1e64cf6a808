/*
 * Exposes a serialized flag as IHitable.canHit, settable in the Inspector or at runtime and false
 * by default.
 */
using UnityEngine;

public class HitableObject : MonoBehaviour, IHitable
{
    [SerializeField] private bool _canHit = false;

    public bool canHit
    {
        get
        {
            return this._canHit;
        }
        set
        {
            this._canHit = value;
        }
    }
}
