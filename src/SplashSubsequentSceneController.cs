/*
 * Chooses where the splash sequence leads: Title once a language is chosen, otherwise
 * LanguageSelection. The panel reads the name only after its delays, so setting it here in Start
 * is early enough.
 */
using UnityEngine;




public class SplashSubsequentSceneController : MonoBehaviour
{
	public SplashImageSequencePanelController panelController;




	void Start()
	{
		if(LanguageSelectionPanelController.IsLanguageSelected())
		{
            panelController.nextSceneName = "Title";
		}
        else
        {
			panelController.nextSceneName = "LanguageSelection";
		}
    }
}
