/// <summary>
/// Anything that switches and timers can turn on and off.
/// </summary>
public interface ISwitchable
{
    bool isOn { get; set; }
}
