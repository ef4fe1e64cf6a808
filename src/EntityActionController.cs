using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the entity's equipped weapon and gadgets. ControllableEntity disables it to take action
/// control away, and ends any interaction in progress.
/// </summary>
public class EntityActionController : MonoBehaviour
{
    public ControllableEntityWeapon equippedWeapon;
    public List<Gadget> equippedGadgets = new List<Gadget>();

    public bool isInteracting { get; set; }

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

    public void ForceEndInteraction()
    {
        isInteracting = false;
    }
}
