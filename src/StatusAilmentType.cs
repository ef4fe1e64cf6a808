/// <summary>
/// Kinds of status ailment; Stun is value 0 and Paralyze is 1.
/// </summary>
public enum StatusAilmentType
{
    Stun,
    Paralyze
}
