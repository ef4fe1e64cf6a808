using UnityEngine;

/// <summary>
/// Projectile이 정상적으로 타겟을 맞췄을 경우 Shake Effect를 표시.
/// 타겟이 피해를 입었는지 체크하는 옵션 추가.
/// </summary>
public class CameraShakeOnProjectileHitTarget : CameraShakeBehaviour
{
	public Projectile projectile;
	/// <summary>
	/// 타겟이 피해(Hurt)를 받았을 경우에만 실행됨.
	/// </summary>
	public bool shakeIfTargetIsHurt = true;

	void Awake()
	{
		projectile.HitTargetEvent += OnHitTarget;
	}

	void OnHitTarget(Entity target)
	{
		// With the option off every hit shakes; with it on, only hits that left the target hurt.
		if (!shakeIfTargetIsHurt || target.isHurt)
			Shake();
	}
}
