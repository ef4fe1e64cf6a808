/// <summary>
/// The arenas, named as their level data assets under Arena/Data/LevelData.
/// </summary>
public enum ArenaId
{
	HexZone,
	Test
}
