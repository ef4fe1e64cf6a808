/// <summary>
/// An object that projectiles hit only while canHit is true.
/// </summary>
public interface IHitable
{
    bool canHit { get; set; }
}
