/// <summary>
/// Base of the enemy entities.
/// </summary>
public class Enemy : Entity
{
}
