using System;

public static class WWWHelper
{
    /// <summary>
    /// Percent-escapes every reserved character, spaces as %20, so the text is safe in a query or a
    /// mailto link.
    /// </summary>
    public static string EscapeURL(string text)
    {
        return Uri.EscapeDataString(text);
    }
}
