/*
 * Extends Entity into a character steered through an EntityCharacterController, an
 * EntityActionController and an animator controller, with an energy pool that refills over time.
 * When a character controller is assigned, grounded state, velocity, position, rotation and forces
 * go to it instead of to the Rigidbody logic in Entity. Damage and forces only land while the
 * GameManager reports GameState.Started. A hurt that cancels actions takes away control for a
 * while. Kill or Vanish deactivates the object until Respawn places it and turns it back on.
 */
using DG.Tweening;
using UnityEngine;

public class ControllableEntity : Entity, ISpawnable, IHitable
{
    public VirtualPadType virtualPadType;
    public string controllerId;
    public EntityCharacterController characterController;
    public EntityActionController actionController;
    public EntityAnimatorController animatorController;
    public AudioClip hurtSound;
    public AudioClip deathSound;
    public Transform spawnEffectPrefab;
    public Vector3 spawnEffectPositionOffset;

    // energy regeneration
    public float energyMax = 10f;
    public float energyRefillRate = 1f;

    [SerializeField]
    private bool _canHit = true;
    [SerializeField]
    private Vector3 _spawnPositionOffset;

    #region Property

    /// <summary>
    /// Backing store for energy; the setter clamps every value to the range 0 to energyMax.
    /// </summary>
    private float _energy;
    public float energy
    {
        get
        {
            return _energy;
        }
        set
        {
            _energy = Mathf.Clamp(value, 0, energyMax);
        }
    }

    /// <summary>
    /// Reads and writes go to the character controller when one is assigned, and to the base
    /// implementation otherwise; velocity below follows the same rule.
    /// </summary>
    public override bool isGrounded
    {
        get
        {
            if (characterController != null)
            {
                return characterController.isGrounded;
            }
            else
            {
                return base.isGrounded;
            }
        }

        set
        {
            if (characterController != null)
            {
                characterController.isGrounded = value;
            }
            else
            {
                base.isGrounded = value;
            }
        }
    }

    public override Vector3 velocity
    {
        get
        {
            if (characterController != null)
            {
                return characterController.velocity;
            }
            else
            {
                return base.velocity;
            }
        }

        set
        {
            if (characterController != null)
            {
                characterController.velocity = value;
            }
            else
            {
                base.velocity = value;
            }
        }
    }

    /// <summary>
    /// Captured in Start and used by Respawn as the spawn pose when no checkpoint has been reached.
    /// </summary>
    public Vector3 startPosition { get; set; }

    public Quaternion startRotation { get; set; }

    public Checkpoint lastCheckpoint { get; set; }

    public bool manualControl { get; set; }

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

    public Vector3 spawnPositionOffset
    {
        get
        {
            return _spawnPositionOffset;
        }
        set
        {
            _spawnPositionOffset = value;
        }
    }

    #endregion Property

    /// <summary>
    /// True while ProcessHurt holds control away; Kill, Vanish and OnStatusEffectRemoved check it
    /// before handing control back.
    /// </summary>
    private bool isProcessingHurt;

    protected override void Awake()
    {
        base.Awake();

        energy = energyMax;
    }

    protected virtual void Start()
    {
        startPosition = transform.position;
        startRotation = transform.rotation;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        if (characterController != null)
        {
            characterController.Stop();
        }
    }

    void Update()
    {
        if (characterController != null)
        {
            // Copied every frame, so a change to speedMultiplier reaches the controller on the
            // next frame.
            characterController.speedMultiplier = this.speedMultiplier;
        }

        RefillEnergy();
    }

    public override void SetPosition(UnityEngine.Vector3 position)
    {
        if (characterController != null)
        {
            characterController.MoveTo(position);
        }
        else
        {
            base.SetPosition(position);
        }
    }

    public override void SetRotation(UnityEngine.Quaternion rotation)
    {
        if (characterController != null)
        {
            transform.rotation = rotation;
        }
        else
        {
            base.SetRotation(rotation);
        }
    }

    void RefillEnergy()
    {
        // There is no refill while the time scale is zero or below. Otherwise unscaled delta time
        // is used, so slow motion does not slow refilling. With energyRefillRate 1, an empty pool
        // of 10 fills in about ten real seconds.
        if (Time.timeScale <= 0)
            return;

        if (hp <= 0) // Don't refill energy if already dead
            return;

        energy += energyRefillRate * Time.unscaledDeltaTime;
    }

    public override void ApplyDamage(int damage, Vector3 hitPosition, Entity attacker, bool breakDefense, float hurtDuration, EntityDamageType damageType, Vector3 force, ForceMode forceMode)
    {
        // Outside the started state, damage is dropped before any immunity check, defense or
        // event.
        if (Singleton<GameManager>.instance.gameState != GameState.Started)
        {
            return;
        }

        // hp is compared before and after so that only damage actually taken is recorded. With hp
        // 2, damage 5 and finalDefense 1, hp clamps to 0 and 2 is recorded. Blocked hits and
        // infinite HP record nothing.
        int previousHp = hp;
        base.ApplyDamage(damage, hitPosition, attacker, breakDefense, hurtDuration, damageType, force, forceMode);

        if (hp < previousHp)
        {
            int damageAmount = Mathf.Abs(hp - previousHp);
            Singleton<GameManager>.instance.RecordPlayerDamageTotal(damageAmount);
        }
    }

    public override void CancelForce()
    {
        if (characterController != null)
        {
            characterController.CancelForce();
        }
    }

    public override void AddForce(Vector3 force, ForceMode forceMode = ForceMode.Force)
    {
        if (Singleton<GameManager>.instance.gameState != GameState.Started)
        {
            return;
        }

        // Forces on an inactive object are dropped; forceMode is not passed on to the character
        // controller.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (characterController != null)
        {
            characterController.AddForce(force);
        }
    }

    public override void Kill(Entity attacker, bool showDestructionEffect = true)
    {
        base.Kill(attacker, showDestructionEffect);
        gameObject.SetActive(false);
        Singleton<GameManager>.instance.GameOver();

        AudioManager.PlaySoundOneShot(deathSound);

        // Deactivating the object stops the ProcessHurt coroutine, so control and the hurt
        // animation are restored here instead.
        if (isProcessingHurt)
        {
            EndProcessingHurt();
        }
    }

    /// <summary>
    /// Removes the entity without touching hp, isDestroyed, death events or GameOver. It only
    /// spawns the effect, stops movement, deactivates the object and plays the death sound.
    /// </summary>
    public void Vanish()
    {
        if (destructionEffectPrefab != null)
        {
            ObjectPool.Spawn(destructionEffectPrefab, transform.position);
        }

        if (characterController != null)
        {
            characterController.Stop();
        }

        gameObject.SetActive(false);

        AudioManager.PlaySoundOneShot(deathSound);

        if (isProcessingHurt)
        {
            EndProcessingHurt();
        }
    }

    /// <summary>
    /// Places the entity at the last checkpoint's spawn point, or at its start pose, waits
    /// activeDelay in scaled time, then reactivates it. Unity does not run coroutines on an
    /// inactive object, so after Kill or Vanish this has to be started from another MonoBehaviour.
    /// </summary>
    public System.Collections.IEnumerator Respawn(float activeDelay, int respawnDamage, bool resetStats)
    {
        Vector3 spawnPosition = this.startPosition;
        Quaternion spawnRotation = this.startRotation;

        if (lastCheckpoint != null)
        {
            spawnPosition = lastCheckpoint.spawnPoint.position;
            spawnRotation = lastCheckpoint.spawnPoint.rotation;
        }

        transform.position = spawnPosition;
        transform.rotation = spawnRotation;

        yield return new WaitForSeconds(activeDelay);

        OnReadyToActivateWhenRespawning(respawnDamage, resetStats);
    }

    protected virtual void OnReadyToActivateWhenRespawning(int respawnDamage, bool resetStats)
    {
        // Activated first, because the respawn damage can start the ProcessHurt coroutine.
        gameObject.SetActive(true);

        // breakDefense lets the full amount land, but the hit still passes through the
        // started-state check and hurt immunity. With resetStats true, ResetStats runs afterwards
        // and refills hp and energy.
        if (respawnDamage > 0)
        {
            ApplyDamage(respawnDamage, transform.position, null, true);
        }

        if (resetStats)
        {
            ResetStats();
        }

        if (spawnEffectPrefab != null)
        {
            ObjectPool.Spawn(spawnEffectPrefab, transform.position + spawnEffectPositionOffset);
        }
    }

    public override void ResetStats()
    {
        base.ResetStats();
        energy = energyMax;
    }

    public override void OnHurt(Entity attacker, bool shouldCancelAction)
    {
        base.OnHurt(attacker, shouldCancelAction);

        if (shouldCancelAction)
        {
            // Only action-cancelling hurts take away control; the hurt sound plays on every hurt.
            StartCoroutine(ProcessHurt());
        }

        AudioManager.PlaySoundOneShot(hurtSound);
    }

    /// <summary>
    /// Waits for the hurtDuration field in scaled time, then EndProcessingHurt hands control back.
    /// </summary>
    System.Collections.IEnumerator ProcessHurt()
    {
        isProcessingHurt = true;

        DisablePlayerActionControl();
        DisablePlayerMovementControl();

        if (animatorController != null)
        {
            animatorController.StartHurt();
        }

        yield return new WaitForSeconds(hurtDuration);

        EndProcessingHurt();
    }

    /// <summary>
    /// Movement always returns, but actions stay off while the entity is stunned or paralyzed;
    /// OnStatusEffectRemoved turns them on later.
    /// </summary>
    protected virtual void EndProcessingHurt()
    {
        isProcessingHurt = false;

        if (!isImmobilize)
        {
            EnablePlayerActionControl();
        }

        EnablePlayerMovementControl();

        if (animatorController != null)
        {
            animatorController.EndHurt();
        }
    }

    protected void DisablePlayerActionControl()
    {
        if (actionController != null)
        {
            actionController.enabled = false;
            // Besides disabling the component, this ends any ongoing interaction at once.
            actionController.ForceEndInteraction();
        }
    }

    protected void DisablePlayerMovementControl()
    {
        if (characterController != null)
        {
            characterController.canMove = false;
            characterController.canRotate = false;
            characterController.Stop();
        }
    }

    protected void EnablePlayerActionControl()
    {
        // Only the selected player, or an entity under manualControl, gets its action controller
        // back.
        if (Singleton<PlayerCharactersManager>.instance.selectedPlayer == this || manualControl)
        {
            if (actionController != null)
            {
                actionController.enabled = true;
            }
        }
    }

    protected void EnablePlayerMovementControl()
    {
        if (characterController != null)
        {
            characterController.canMove = true;
            characterController.canRotate = true;
        }
    }

    protected override void OnStatusEffectAdded(StatusEffect effect)
    {
        base.OnStatusEffectAdded(effect);

        // Stun or paralyze takes away actions only; the movement flags are left as they are.
        if (isImmobilize)
        {
            DisablePlayerActionControl();
        }
    }

    protected override void OnStatusEffectRemoved(StatusEffect effect)
    {
        base.OnStatusEffectRemoved(effect);

        // During a hurt, control comes back when the hurt ends.
        if (!isImmobilize && !isProcessingHurt)
        {
            EnablePlayerActionControl();
        }
    }

    public override void CopyStats(Entity otherEntity)
    {
        base.CopyStats(otherEntity);

        ControllableEntity controllableEntity = otherEntity as ControllableEntity;
        if (controllableEntity != null)
        {
            // energyMax is copied before energy so that the clamp uses the new maximum. Otherwise,
            // copying energy 15 with a max of 20 onto an entity whose max is 10 would store 10.
            energyMax = controllableEntity.energyMax;
            energy = controllableEntity.energy;
            startPosition = controllableEntity.startPosition;
            startRotation = controllableEntity.startRotation;
            lastCheckpoint = controllableEntity.lastCheckpoint;
        }
    }
}
