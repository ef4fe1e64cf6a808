/// <summary>
/// Which MessageBox button was clicked, passed to the callback given to Show.
/// </summary>
public enum MessageBoxResult
{
    Yes,
    No
}
