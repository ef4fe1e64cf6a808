/// <summary>
/// Adds no members; behaves exactly like StatusAilment and its timed StatusEffect base.
/// </summary>
public class StatusEffect_Paralyze : StatusAilment
{
}
