/// <summary>
/// Set by ViewController: Activated on Show, Deactivated on Close, and Deactivated by default.
/// </summary>
public enum ViewState
{
    Deactivated,
    Activated
}
