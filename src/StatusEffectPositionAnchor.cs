/// <summary>
/// Anchor choices for placing a status effect; Top is the default value 0.
/// </summary>
public enum StatusEffectPositionAnchor
{
    Top,
    Center,
    Bottom
}
