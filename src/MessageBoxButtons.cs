/// <summary>
/// Button sets for MessageBox.Show; YesNo, value 0, is the only one.
/// </summary>
public enum MessageBoxButtons
{
    YesNo
}
