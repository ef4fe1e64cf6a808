using UnityEngine;

/// <summary>
/// 튜토리얼을 진행하는 게임 이벤트를 트리거 시킴.
/// </summary>
public class TutorialEventTrigger : GameEventTrigger
{
	/// <summary>
	/// 튜토리얼 이름.
	/// </summary>
	public string tutorialName;

	[System.NonSerialized]
	public readonly string eventName = "TutorialEvent";

	private void Awake()
	{
		base.eventName = eventName;
	}

	/// <summary>
	/// Event 초기화. Event에 필요한 데이터를 넣어줌.
	/// </summary>
	/// <param name="eventObject"></param>
	protected override void OnGameEventInitialization(GameEventObject eventObject)
	{
		base.OnGameEventInitialization(eventObject);

		((TutorialEvent)eventObject).tutorialName = tutorialName;
	}
}
