using System;
using UnityEngine;

/// <summary>
/// Plays game events: spawns the given event object, or the prefab GameEvents/&lt;name&gt; (the
/// path scheme of ProjectConstants.Resources), lets the caller fill it in, then activates it.
/// </summary>
public class GameEventManager : Singleton<GameEventManager>
{
    private const string GAME_EVENTS_FOLDER = "GameEvents/";

    public void PlayEvent(GameEventObject eventObject, bool dontDestroyOnLoad)
    {
        GameObject o = Instantiate(eventObject.gameObject);
        Activate(o, dontDestroyOnLoad);
    }

    public void PlayEvent(string eventName, Action<GameEventObject> initialization, bool dontDestroyOnLoad)
    {
        GameObject prefab = Resources.Load<GameObject>(GAME_EVENTS_FOLDER + eventName);
        if (prefab == null)
        {
            Debug.LogWarning("Game event not found: " + GAME_EVENTS_FOLDER + eventName);
            return;
        }

        // Prefabs are inactive, so the copy is filled in before its Awake and OnEnable run.
        GameObject o = Instantiate(prefab);
        if (initialization != null)
            initialization(o.GetComponent<GameEventObject>());
        Activate(o, dontDestroyOnLoad);
    }

    private void Activate(GameObject eventGameObject, bool dontDestroyOnLoad)
    {
        // A kept event goes on playing through a scene change.
        if (dontDestroyOnLoad)
            DontDestroyOnLoad(eventGameObject);
        eventGameObject.SetActive(true);
    }
}
