/// <summary>
/// The playable characters, named as their prefabs under Players/Prefabs.
/// </summary>
public enum CharacterId
{
    Ali,
    Alicia,
    Bakar,
    Comot,
    Rizwan
}
