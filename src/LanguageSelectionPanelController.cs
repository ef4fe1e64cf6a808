using UnityEngine;

/// <summary>
/// Lets the player choose the game's language, which is saved in PlayerPrefs.
/// </summary>
public class LanguageSelectionPanelController : MonoBehaviour
{
    const string KeySelectedLanguage = "SelectedLanguage";

    public static bool IsLanguageSelected()
    {
        return PlayerPrefs.HasKey(KeySelectedLanguage);
    }

    /// <summary>
    /// Called by the panel's language buttons.
    /// </summary>
    public void SelectLanguage(string language)
    {
        PlayerPrefs.SetString(KeySelectedLanguage, language);
    }
}
