using UnityEngine;

/// <summary>
/// Plain breakable object: an ObjectBreaker of this level or above breaks it, and it is removed.
/// </summary>
public class BreakableObject : MonoBehaviour, IBreakableObject
{
    [SerializeField]
    private int _level = 1;

    public int level
    {
        get
        {
            return _level;
        }
    }

    public void Break(GameObject breaker)
    {
        Destroy(gameObject);
    }
}
