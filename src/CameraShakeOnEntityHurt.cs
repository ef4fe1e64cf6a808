using UnityEngine;

/// <summary>
/// Entity가 Hurt 되면 실행.
/// </summary>
public class CameraShakeOnEntityHurt : CameraShakeBehaviour
{
	public Entity entity;

	void Awake()
	{
		// Subscribed in Awake, so events arrive while disabled; OnHurt checks enabled itself.
		entity.HurtEvent += OnHurt;
	}

	void OnHurt(Entity entity, Entity attacker)
	{
		if (!enabled)
			return;

		Shake();
	}
}
