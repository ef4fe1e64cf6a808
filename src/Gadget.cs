using UnityEngine;

/// <summary>
/// A gadget that an EntityActionController equips.
/// </summary>
public class Gadget : MonoBehaviour
{
    public GadgetId gadgetId;
}
