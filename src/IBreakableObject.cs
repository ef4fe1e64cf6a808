using UnityEngine;

/// <summary>
/// An object that an ObjectBreaker of at least its level breaks.
/// </summary>
public interface IBreakableObject
{
    int level { get; }

    void Break(GameObject breaker);
}
