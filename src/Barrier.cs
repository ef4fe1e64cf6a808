using UnityEngine;
using DG.Tweening;

/// <summary>
/// 육망봉과 같은 속성의 벽돌 기본형.
/// </summary>
public class Barrier : Entity, IHitable
{
	public ParticleSystem impactEffect;
	public float repelForce = 100;
	/// <summary>
	/// 흔들리는 정도.
	/// </summary>
	public float impactPower = 0.4f;
	/// <summary>
	/// 흔들리는 속도.
	/// </summary>
	public float impactDuration = 0.1f;

	public event System.Action<Entity> HitEntityEvent;

	[SerializeField]
	private bool _canHit = true;
	public bool canHit
	{
		get
		{
			return _canHit;
		}

		set
		{
			_canHit = value;
		}	
	}

	protected virtual void OnTriggerEnter(Collider otherCollider)
	{
		Entity entity = otherCollider.GetComponent<Entity>();
		// Entities sharing this barrier's tag pass through without being pushed.
		if (entity != null && entity.entityTag != this.entityTag)
		{
			// NOTE: Barrier가 Cron을 밀어내면 너무 원하는 방향으로 제어가 힘드므로 제외시킴.
			if (entity is Cron) 
				return;

			// 밀어냄.
			Vector3 dir = entity.transform.position - this.transform.position;
			// ForceMode.Force applies per physics step, so a single trigger entry gives only a
			// small push scaled by repelForce.
			entity.AddForce(dir.normalized * repelForce, ForceMode.Force);

			// 발사체가 충돌시 효과 트리거.
			if(entity is Projectile)
			{
				Projectile projectile = (Projectile)entity;
				// Projectiles are told they hit this barrier's main collider so their own impact
				// handling runs.
				projectile.TriggerEnter(this.mainCollider, false);

				RaiseHitEntityEvent(entity);
			}
		}
	}

	public override void OnHurt(Entity attacker, bool shouldCancelAction)
	{
		base.OnHurt(attacker, shouldCancelAction);

        // 피해 시 흔들림 효과
        if (mainRenderer != null)
        {
            // Completing the previous shake first stops overlapping tweens stacking on
            // _ImpactPower.
            mainRenderer.material.DOComplete();
            mainRenderer.material
                .DOFloat(impactPower, "_ImpactPower", impactDuration)
                .SetEase(Ease.Flash)
                .SetLoops(4, LoopType.Yoyo);
        }
			
		if(impactEffect != null)
			impactEffect.Play();
	}

	private void RaiseHitEntityEvent(Entity entity)
	{
		if (HitEntityEvent != null)
			HitEntityEvent(entity);
	}
}
