/// <summary>
/// What Entity.Kill does with a killed entity's object: give it back to the ObjectPool, or only
/// deactivate it so it can be revived.
/// </summary>
public enum EntityDestructionMethod
{
    Recycle,
    Deactivate
}
