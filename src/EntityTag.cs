/// <summary>
/// Which side an entity belongs to; triggers, validators and barriers filter on it.
/// </summary>
public enum EntityTag
{
    None,
    Player,
    Enemy,
    Cron
}
