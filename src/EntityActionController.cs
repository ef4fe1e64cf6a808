using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the entity's equipped weapon and gadgets. ControllableEntity disables it to take action
/// control away.
/// </summary>
public class EntityActionController : MonoBehaviour
{
    public ControllableEntityWeapon equippedWeapon;
    public List<Gadget> equippedGadgets = new List<Gadget>();

    /// <summary>
    /// Null when no gadget is equipped at the index.
    /// </summary>
    public Gadget GetEquippedGadget(int index)
    {
        if (index < 0 || index >= equippedGadgets.Count)
        {
            return null;
        }

        return equippedGadgets[index];
    }

    /// <summary>
    /// Nothing in this build starts an interaction from here, so there is none to end.
    /// </summary>
    public void ForceEndInteraction()
    {
    }
}
