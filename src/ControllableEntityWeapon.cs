using UnityEngine;

/// <summary>
/// Base of the weapons that an EntityActionController equips.
/// </summary>
public class ControllableEntityWeapon : MonoBehaviour
{
}
