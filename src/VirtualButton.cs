using UnityEngine;

/// <summary>
/// Base of the on-screen buttons of the virtual pad.
/// </summary>
public class VirtualButton : MonoBehaviour
{
}
