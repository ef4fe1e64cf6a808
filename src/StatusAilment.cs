/// <summary>
/// Adds no members to StatusEffect; effects deriving from it inherit its timer unchanged.
/// </summary>
public class StatusAilment : StatusEffect
{
}
