public enum MessageBoxButtons
{
    OK,
    YesNo
}
