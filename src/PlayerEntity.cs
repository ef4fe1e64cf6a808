/// <summary>
/// A playable character.
/// </summary>
public class PlayerEntity : ControllableEntity
{
    public CharacterId characterId;
    public PlayerCostumeController playerCostumeController;
}
