/// <summary>
/// An object that an explosion destroys.
/// </summary>
public interface IExplosible
{
    void Explode();
}
