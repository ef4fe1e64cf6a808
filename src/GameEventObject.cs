using UnityEngine;

/// <summary>
/// Base of the game's events. GameEventManager spawns an event, lets the caller fill it in and
/// then activates it; what the event does, it does from its own components once active.
/// </summary>
public class GameEventObject : MonoBehaviour
{
}
