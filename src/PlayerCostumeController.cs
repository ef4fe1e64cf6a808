using UnityEngine;

/// <summary>
/// Shows one of the player's costume models: on Start, the model named initialSelectedModelName,
/// e.g. "Ali_Default"; with no name the models stay as they are.
/// </summary>
public class PlayerCostumeController : MonoBehaviour
{
    public GameObject[] models;

    public string initialSelectedModelName;

    private void Start()
    {
        if (string.IsNullOrEmpty(initialSelectedModelName))
        {
            return;
        }

        for (int i = 0; i < models.Length; i++)
        {
            models[i].SetActive(models[i].name == initialSelectedModelName);
        }
    }
}
