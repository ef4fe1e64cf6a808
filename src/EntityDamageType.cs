/// <summary>
/// Classifies damage as Light or Heavy, in that declared order.
/// </summary>
public enum EntityDamageType
{
    Light,
    Heavy
}
