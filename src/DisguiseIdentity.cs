using UnityEngine;

/// <summary>
/// Makes triggers and validators see its entity with fakeEntityTag instead of its real tag.
/// </summary>
public class DisguiseIdentity : MonoBehaviour
{
    public EntityTag fakeEntityTag;
}
