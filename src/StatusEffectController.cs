/*
 * Manages the status effects on an entity. It spawns effect prefabs from Resources through the
 * object pool and places them at an anchor offset from the owner. Add keeps at most one effect per
 * type, reactivating an existing one instead of adding another. Immunity is checked only for the
 * stun and paralyze effects. Added and removed effects are announced through events, and removing
 * an effect recycles its GameObject to the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class StatusEffectController : MonoBehaviour
{
	public Entity owner;
	public StatusEffectSize effectSize = StatusEffectSize.Medium;
	
	public Vector3 positionOffsetTop;
	public Vector3 positionOffsetCenter;
	public Vector3 positionOffsetBottom;

	public List<StatusAilmentType> statusAilmentImmunityList = new List<StatusAilmentType>();

	// Relative path to StatusEffect prefabs in Resources directory
	const string StatusEffectPrefabDirectoryInResources = "StatusEffects";

	protected List<StatusEffect> effects = new List<StatusEffect>();

	public event Action<StatusEffect> EffectAddedEvent;
	public event Action<StatusEffect> EffectRemovedEvent;

	public bool IsImmune<T>() where T : StatusEffect
	{
		// Only stun and paralyze can be immune. Any other T returns false even when the list is
		// not empty.
		if (statusAilmentImmunityList != null && statusAilmentImmunityList.Count > 0)
		{
			// Special case: StatusEffect_Stun -> StatusAilmentType_Stun immunity; different names
			if (typeof(T) == typeof(StatusEffect_Stun) && statusAilmentImmunityList.Contains(StatusAilmentType.Stun))
			{
				return true;
			}

			// Special case: StatusEffect_Paralyze -> StatusAilmentType_Paralyze immunity; different names
			if (typeof(T) == typeof(StatusEffect_Paralyze) && statusAilmentImmunityList.Contains(StatusAilmentType.Paralyze))
			{
				return true;
			}
		}

		return false;
	}

	public void AddStatusAilment(StatusAilmentType statusAilmentType, float? duration = null)
	{
		// Ailment types other than stun and paralyze are ignored.
		switch (statusAilmentType)
		{
		case StatusAilmentType.Stun:
			Add<StatusEffect_Stun>(duration);
			break;

		case StatusAilmentType.Paralyze:
			Add<StatusEffect_Paralyze>(duration);
			break;
		}
	}

	public void Add<T>(float? duration = null) where T : StatusEffect
	{
		// A disabled controller accepts no new effects.
		if (!enabled)
		{
			return;
		}

		if (IsImmune<T>())
		{
			return;
		}

		// If effect already exists, reactivate it instead
		var existingEffect = GetEffect<T>();
		if (existingEffect != null)
		{
			// A null duration keeps the existing effect's duration and only reactivates it.
			if (duration != null)
			{
				existingEffect.duration = duration.Value;
			}
			existingEffect.ReActivate();
			return;
		}

		var effect = CreateStatusEffect<T>();
		if (effect != null)
		{
			if (duration != null)
			{
				effect.Initialize(this, duration.Value);
			}
			else
			{
				effect.Initialize(this);
			}

			effects.Add(effect);
			effect.OnAdded();

			if (EffectAddedEvent != null)
			{
				EffectAddedEvent(effect);
			}
		}
	}

	public bool HasEffect<T>() where T : StatusEffect
	{
		for (int i = 0; i < effects.Count; i++)
		{
			// The is-check also matches subclasses of T.
			if (effects[i] is T)
			{
				return true;
			}
		}

		return false;
	}

	protected T GetEffect<T>() where T : StatusEffect
	{
		for (int i = 0; i < effects.Count; i++)
		{
			if (effects[i] is T)
			{
				return effects[i] as T;
			}
		}

		return default(T);
	}

	public void Remove(StatusEffect effect)
	{
		if (effect != null)
		{
			effects.Remove(effect);

			effect.OnRemoved();

			if (EffectRemovedEvent != null)
			{
				EffectRemovedEvent(effect);
			}

			// Recycle effect GameObject
			ObjectPool.Recycle(effect.gameObject);
		}
	}

	public void RemoveEffectsOnHurt()
	{
		for (int i = 0; i < effects.Count; i++)
		{
			StatusEffect effect = effects[i];
			if (effect != null && effect.removeOnHurt)
			{
				Remove(effect);
				// Stepping i back after a removal keeps the element that shifted into slot i from
				// being skipped.
				i--;
			}
		}
	}

	public void ClearAll()
	{
		for (int i = 0; i < effects.Count; i++)
		{
			StatusEffect effect = effects[i];
			if (effect != null)
			{
				Remove(effect);
				i--;
			}
		}

		// Also drops null entries, which the loop above leaves in place.
		effects.Clear();
	}

	public StatusEffect CreateStatusEffect<T>() where T : StatusEffect
	{
		// Creates a StatusEffect from a prefab and resources directory, named by class and size: e.g. StatusEffect_Freeze_Large
		string effectPath = string.Format("{0}/{1}_{2}", StatusEffectPrefabDirectoryInResources, typeof(T).Name, effectSize);
		// For StatusEffect_Stun with size Medium, this tries
		// StatusEffects/StatusEffect_Stun_Medium, then falls back to
		// StatusEffects/StatusEffect_Stun.
		GameObject newObject = Resources.Load<GameObject>(effectPath);
		if (newObject == null)
		{
			// Create StatusEffect from the class name without size suffix
			effectPath = string.Format("{0}/{1}", StatusEffectPrefabDirectoryInResources, typeof(T).Name);
			newObject = Resources.Load<GameObject>(effectPath);
		}

		// Returns null when neither prefab exists. Add then adds nothing and raises no event.
		if (newObject != null)
		{
			GameObject effectObject = ObjectPool.Spawn(newObject);
			effectObject.transform.SetParent(transform);
			StatusEffect effect = effectObject.GetComponent<StatusEffect>();
			// The effect is placed once at spawn, using the offset for its own anchor.
			effectObject.transform.position = owner.transform.position + GetPositionOffset(effect.positionAnchor);

			return effect;
		}

		return null;
	}

	public Vector3 GetPositionOffset(StatusEffectPositionAnchor anchor)
	{
		// An anchor outside the three cases gives a zero offset.
		Vector3 offset = Vector3.zero;
		switch (anchor)
		{
		case StatusEffectPositionAnchor.Top:
			offset = positionOffsetTop;
			break;

		case StatusEffectPositionAnchor.Center:
			offset = positionOffsetCenter;
			break;

		case StatusEffectPositionAnchor.Bottom:
			offset = positionOffsetBottom;
			break;
		}

		return offset;
	}
}
