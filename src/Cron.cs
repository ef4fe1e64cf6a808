/// <summary>
/// Cron entity; barriers let it through without pushing it.
/// </summary>
public class Cron : Entity
{
}
