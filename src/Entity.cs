/*
 * Models anything that can be damaged or killed: it holds hp, defense and multipliers, runs
 * incoming damage through a fixed order of checks, and raises C# events and UnityEvents on hurt,
 * death, hp change and disable. ApplyDamage filters by invulnerability, one-hit death, a short
 * immunity window and defense, then calls either Kill or Hurt. Hurt stamps the time that both
 * isHurt and the immunity window read. Movement helpers act on an optional Rigidbody found in
 * Awake. Virtual hooks let subclasses redirect movement or react to status effects added and
 * removed by the StatusEffectController.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class Entity : MonoBehaviour
{
    public delegate void EntityDamagedDelegate(Entity entity, Entity attacker);
    public event EntityDamagedDelegate HurtEvent;
    public event EntityDamagedDelegate DeathEvent;
    public event EntityDamagedDelegate DamagePassedByEvent;
    public event EntityDamagedDelegate DamageBlockedEvent;
    public event System.Action<Entity> DisabledEvent;
    public event System.Action<int> HPUpdatedEvent;

    /// <summary>
    /// Scales every force given to AddForce; a force of (0, 1, 0) reaches the Rigidbody as (0, 60,
    /// 0).
    /// </summary>
    const float RigidbodyForceMultiplier = 60f;

    public UnityEvent OnEntityHurt;
    public UnityEvent OnEntityDeath;

    // entity info
    public EntityTag entityTag;
    public Transform hurtEffectPrefab;
    public Transform destructionEffectPrefab;
    public Vector3 destructionEffectOffset;
    public EntityDestructionMethod destructionMethod;
    public ObjectFlasher objectFlasher;
    public Renderer mainRenderer;
    public Collider mainCollider;

    public bool infiniteHp;
    public bool invulnerable;
    public bool ignoreDamageCollision;
    public StatusEffectController statusEffectController;

    public bool oneHitDeath;

    // stats
    public int hpMax = 10;
    public int defense = 1;
    public float radius = 0.5f;
    public bool destroyOnKilled = true;
    public float damageDuration = 0.2f;
    public float hurtDuration = 0.2f;
    public bool destroyable = true;
    /// <summary>
    /// A mask value of -1 selects every layer, and then ApplyDamage blocks all damage while
    /// invulnerable, including damage with no attacker. Other masks only block attackers on the
    /// listed layers.
    /// </summary>
    public LayerMask invulnerableObjectLayers = 0;
    public LayerMask ignoreDamageCollisionLayers = 0;

    public bool shouldCancelActionByLightDamage = true;
    public bool shouldCancelActionByHeavyDamage = true;

    public float attackMultiplier = 1;
    public float defenseMultiplier= 1;
    public float speedMultiplier = 1;

    #region Property

    public virtual bool isGrounded { get; set; }

    public virtual Vector3 velocity
    {
        get
        {
            if (_rigidbody != null)
            {
                return _rigidbody.velocity;
            }
            return Vector3.zero;
        }

        set
        {
            if (_rigidbody != null)
            {
                _rigidbody.velocity = value;
            }
        }
    }

    /// <summary>
    /// The setter clamps to 0..hpMax and raises HPUpdatedEvent on every assignment, even when the
    /// value is unchanged; with hpMax 10, assigning -3 stores 0.
    /// </summary>
    public int hp
    {
        get
        {
            return _hp;
        }
        set
        {
            _hp = Mathf.Clamp(value, 0, hpMax);

            if (HPUpdatedEvent != null)
            {
                HPUpdatedEvent(_hp);
            }
        }
    }

    public virtual bool isHurt
    {
        get
        {
            // True for currentHurtDuration seconds of unscaled time after the last Hurt;
            // CancelHurt ends it early.
            return Time.unscaledTime - lastHurtTime <= currentHurtDuration;
        }
    }

    /// <summary>
    /// Only a stun or paralyze effect counts; ControllableEntity uses this to keep action control
    /// off.
    /// </summary>
    public bool isImmobilize
    {
        get
        {
            if (statusEffectController != null)
            {
                // stun
                if (statusEffectController.HasEffect<StatusEffect_Stun>())
                {
                    return true;
                }

                // Paralyze
                if (statusEffectController.HasEffect<StatusEffect_Paralyze>())
                {
                    return true;
                }
            }

            return false;
        }
    }

    public int finalDefense
    {
        get
        {
            // Rounded to an int, so defense 2 with defenseMultiplier 1.2 gives 2.4 and thus 2.
            return Mathf.RoundToInt(defense * defenseMultiplier);
        }
    }

    public bool isDestroyed { get; protected set; }

    public bool invisible { get; set; }

    #endregion Property

    private int _hp;
    /// <summary>
    /// Set by Hurt and read by isHurt; lastHurtTime, in unscaled time, also drives the
    /// damageDuration immunity in ApplyDamage.
    /// </summary>
    protected float currentHurtDuration;
    protected Rigidbody _rigidbody;
    protected float lastHurtTime;

    protected virtual void Awake()
    {
        hp = hpMax;
        // Optional. Without a Rigidbody, velocity reads zero, force and stop calls do nothing, and
        // position and rotation go through the transform.
        _rigidbody = GetComponent<Rigidbody>();

        if (statusEffectController != null)
        {
            // The hooks are wired only if the controller is already assigned when Awake runs.
            statusEffectController.EffectAddedEvent += OnStatusEffectAdded;
            statusEffectController.EffectRemovedEvent += OnStatusEffectRemoved;
        }
    }

    protected virtual void OnDisable()
    {
        if (DisabledEvent != null)
        {
            DisabledEvent(this);
        }
    }

    public virtual bool IsRendererVisible()
    {
        if (mainRenderer != null)
        {
            return mainRenderer.isVisible;
        }

        return false;
    }

    /// <summary>
    /// These overloads fill in defaults: the entity's own hurtDuration, no defense break, Light
    /// damage and no force.
    /// </summary>
    public void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker)
    {
        ApplyDamage(damage, hitPosition, attacker, false, hurtDuration);
    }

    public void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker, bool breakDefense)
    {
        ApplyDamage(damage, hitPosition, attacker, breakDefense, hurtDuration);
    }

    public void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker, bool breakDefense, float hurtDuration)
    {
        ApplyDamage(damage, hitPosition, attacker, breakDefense, hurtDuration, EntityDamageType.Light, Vector3.zero, ForceMode.Force);
    }

    public virtual void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker, bool breakDefense, float hurtDuration, EntityDamageType damageType, Vector3 force, ForceMode forceMode)
    {
        // remove damage because of Invincibility function
        if (invulnerable)
        {
            if (invulnerableObjectLayers.value == -1 || (attacker != null && LayerHelper.ContainsLayer(invulnerableObjectLayers, attacker.gameObject.layer)))
            {
                return;
            }
        }

        // one hit kill, for bypassing destroyable flag
        if (oneHitDeath)
        {
            // Goes straight to Kill before the immunity window and defense are checked, so even a
            // zero-damage hit that passes invulnerability kills.
            Kill(attacker);
            return;
        }

        // hurt immunity
        if (Time.unscaledTime - lastHurtTime < damageDuration)
        {
            // Hits arriving within damageDuration seconds of the last hurt are dropped; with 0.2,
            // a second hit 0.1 s later does nothing.
            return;
        }

        if (!breakDefense)
        {
            // Damage 3 against finalDefense 2 leaves 1. Damage 2 leaves 0 and is dropped below,
            // with no hurt.
            damage -= finalDefense;
        }

        if (damage <= 0)
        {
            return;
        }

        // With infiniteHp the hit still hurts, flashes and pushes, but hp stays untouched.
        if (!infiniteHp)
        {
            hp -= damage;
        }

        if (hp <= 0)
        {
            Kill(attacker);
        }
        else
        {
            // Velocity is zeroed and the attack force applied only when the damage type cancels
            // actions; a killed entity gets neither.
            bool shouldCancelAction = ShouldCancelActionByDamage(damageType);
            Hurt(attacker, hitPosition, shouldCancelAction, hurtDuration);

            if (shouldCancelAction)
            {
                StopVelocity();

                // attacking force
                if (force.sqrMagnitude > 0)
                {
                    AddForce(force, forceMode);
                }
            }
        }
    }

    public bool ShouldIgnoreDamageCollision(UnityEngine.GameObject attacker)
    {
        if (ignoreDamageCollision)
        {
            // As with invulnerability, -1 matches every layer, including a null attacker.
            if (ignoreDamageCollisionLayers.value == -1 || (attacker != null && LayerHelper.ContainsLayer(ignoreDamageCollisionLayers, attacker.layer)))
            {
                return true;
            }
        }

        return false;
    }

    public virtual bool ShouldCancelActionByDamage(EntityDamageType damageType)
    {
        if (damageType == EntityDamageType.Light)
        {
            return shouldCancelActionByLightDamage;
        }
        else if (damageType == EntityDamageType.Heavy)
        {
            return shouldCancelActionByHeavyDamage;
        }

        // Any damage type other than Light and Heavy always cancels the action.
        return true;
    }

    public void Hurt(Entity attacker, Vector3 hitPosition, EntityDamageType damageType)
    {
        Hurt(attacker, hitPosition, damageType, hurtDuration);
    }

    public void Hurt(Entity attacker, Vector3 hitPosition, EntityDamageType damageType, float hurtDuration)
    {
        bool shouldCancelAction = ShouldCancelActionByDamage(damageType);

        Hurt(attacker, hitPosition, shouldCancelAction, hurtDuration);
    }

    public virtual void Hurt(Entity attacker, Vector3 hitPosition, bool shouldCancelAction, float hurtDuration)
    {
        // Stamped before OnHurt so that handlers already see isHurt as true.
        currentHurtDuration = hurtDuration;
        lastHurtTime = Time.unscaledTime;

        OnHurt(attacker, shouldCancelAction);

        if (hurtEffectPrefab != null)
        {
            ObjectPool.Spawn(hurtEffectPrefab, hitPosition);
        }

        if (objectFlasher != null)
        {
            objectFlasher.Flash();
        }
    }

    public void CancelHurt()
    {
        // -1 puts the last hurt before play began, so isHurt and the damage immunity end at once
        // for durations shorter than one second.
        lastHurtTime = -1;
    }

    public virtual void AddForce(Vector3 force, ForceMode forceMode = ForceMode.Force)
    {
        if (_rigidbody != null && !_rigidbody.isKinematic)
        {
            _rigidbody.AddForce(force * RigidbodyForceMultiplier, forceMode);
        }
    }

    public virtual void  CancelForce()
    {
        if (_rigidbody != null && !_rigidbody.isKinematic)
        {
            // Clears both linear and angular velocity, unlike StopVelocity, which clears only
            // linear.
            _rigidbody.velocity = Vector3.zero;
            _rigidbody.angularVelocity = Vector3.zero;
        }
    }

    public virtual void SetPosition(Vector3 position)
    {
        if (_rigidbody != null)
        {
            // The "MovePosition" is important, other wise, it may overlap other things.
            _rigidbody.MovePosition(position);
        }
        else
        {
            transform.position = position;
        }
    }

    public virtual void SetRotation(Quaternion rotation)
    {
        if (_rigidbody != null && !_rigidbody.isKinematic)
        {
            // Unlike SetPosition, a kinematic body is rotated through the transform instead of the
            // Rigidbody.
            _rigidbody.MoveRotation(rotation);
        }
        else
        {
            transform.rotation = rotation;
        }
    }

    public virtual void StopVelocity()
    {
        if (_rigidbody != null && !_rigidbody.isKinematic)
        {
            _rigidbody.velocity = Vector3.zero;
        }
    }

    public virtual void ResetStats()
    {
        isDestroyed = false;
        hp = hpMax;
    }

    public void Kill()
    {
        Kill(null);
    }

    public virtual void Kill(Entity attacker, bool showDestructionEffect = true)
    {
        // Kill does nothing on non-destroyable entities; once isDestroyed is set, later calls do
        // nothing until ResetStats clears it.
        if (!destroyable)
        {
            return;
        }

        if (isDestroyed)
        {
            return;
        }

        isDestroyed = true;

        // Setting hp to 0 raises HPUpdatedEvent once more before any effect or event.
        hp = 0;

        if (showDestructionEffect)
        {
            ShowDestructionEffect();
        }

        // Deactivate keeps the object in the scene, and any other method hands it to
        // ObjectPool.Recycle; OnKilled runs after this step in both cases.
        if (destroyOnKilled)
        {
            if (destructionMethod == EntityDestructionMethod.Deactivate)
            {
                gameObject.SetActive(false);
            }
            else
            {
                ObjectPool.Recycle(gameObject);
            }
        }

        OnKilled(attacker);
    }

    protected virtual Transform ShowDestructionEffect()
    {
        Transform effect = null;
        if (destructionEffectPrefab != null)
        {
            effect = ObjectPool.Spawn(destructionEffectPrefab, transform.position + destructionEffectOffset);
        }

        return effect;
    }

    public virtual void CopyStats(Entity otherEntity)
    {
        // hpMax is copied first so that hp is clamped against the copied maximum.
        hpMax = otherEntity.hpMax;
        hp = otherEntity.hp;
        defense = otherEntity.defense;
        isDestroyed = otherEntity.isDestroyed;
    }

    protected virtual void OnKilled(Entity attacker)
    {
        if (DeathEvent != null)
        {
            DeathEvent(this, attacker);
        }

        if (OnEntityDeath != null)
        {
            OnEntityDeath.Invoke();
        }

        // Status effects are cleared only after the death listeners have run.
        if (statusEffectController != null)
        {
            statusEffectController.ClearAll();
        }
    }

    public virtual void OnHurt(Entity attacker, bool shouldCancelAction)
    {
        if (HurtEvent != null)
        {
            HurtEvent(this, attacker);
        }

        if (OnEntityHurt != null)
        {
            OnEntityHurt.Invoke();
        }

        if (statusEffectController != null)
        {
            // Every hurt calls this, whether or not it cancels the action.
            statusEffectController.RemoveEffectsOnHurt();
        }
    }

    /// <summary>
    /// Called when entering a bottomless pit.
    /// </summary>
    public virtual void OnEnterPit()
    {
        Kill(null);
    }

    public virtual void OnDamagePassedBy(Entity attacker)
    {
        if (DamagePassedByEvent != null)
        {
            DamagePassedByEvent(this, attacker);
        }
    }

    protected virtual void OnDamageBlocked(Entity attacker)
    {
        if (DamageBlockedEvent != null)
        {
            DamageBlockedEvent(this, attacker);
        }
    }

    /// <summary>
    /// Empty hooks that Awake wires to the status effect controller; ControllableEntity overrides
    /// both.
    /// </summary>
    protected virtual void OnStatusEffectAdded(StatusEffect effect)
    {
    }

    protected virtual void OnStatusEffectRemoved(StatusEffect effect)
    {
    }
}
