public enum MessageBoxResult
{
    OK,
    Yes,
    No
}
