using UnityEngine;

/// <summary>
/// A view with at most one copy open in the scene. instance is that view, or null; it is never
/// created.
/// </summary>
public class UIViewSingleton<T> : UIViewController where T : UIViewController
{
    /// <summary>
    /// Looked up on each access, so a closed (inactive) view reads as null.
    /// </summary>
    public static T instance
    {
        get
        {
            return (T)FindObjectOfType(typeof(T));
        }
    }
}
