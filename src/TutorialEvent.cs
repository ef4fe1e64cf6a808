/// <summary>
/// Game event that runs a tutorial; TutorialEventTrigger fills in tutorialName before activation.
/// </summary>
public class TutorialEvent : GameEventObject
{
	/// <summary>
	/// Name of the tutorial to run.
	/// </summary>
	public string tutorialName;
}
