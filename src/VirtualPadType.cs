/// <summary>
/// The on-screen pad layout a controllable entity is driven with.
/// </summary>
public enum VirtualPadType
{
    Default
}
