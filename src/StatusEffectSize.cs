/// <summary>
/// Size suffix of a status effect prefab, e.g. StatusEffects/StatusEffect_Paralyze_Large.
/// </summary>
public enum StatusEffectSize
{
    Medium,
    Large,
    XLarge
}
