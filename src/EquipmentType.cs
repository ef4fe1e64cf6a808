/// <summary>
/// Kinds of equipment keying CharacterEquipmentSet; Costume is the only one.
/// </summary>
public enum EquipmentType
{
    Costume
}
