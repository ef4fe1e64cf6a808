using UnityEngine;

/// <summary>
/// Gives a component one shared instance: the scene's object of type T, or else one created on a
/// new GameObject.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T _instance;

    /// <summary>
    /// A destroyed instance reads as null, so the next access finds or creates a new one.
    /// </summary>
    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (T)FindObjectOfType(typeof(T));

                if (_instance == null)
                {
                    // The object stays inactive while the component is added, so its Awake already
                    // sees itself as the instance.
                    GameObject o = new GameObject(typeof(T).Name);
                    o.SetActive(false);
                    _instance = o.AddComponent<T>();
                    o.SetActive(true);
                }
            }

            return _instance;
        }
    }
}
