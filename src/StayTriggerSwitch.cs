/*
 * Turns the switch on once a qualifying Entity has stayed in a trigger area for stayDuration
 * seconds. Relay events start and end the stay, and Update fills progress while the switch is off,
 * with a value of 1 setting isOn. One entity is tracked at a time, and an optional EntityValidator
 * on this object filters which entities count.
 */
using UnityEngine;
using UnityEngine.UI;

public class StayTriggerSwitch : Switch
{
	public CollisionMessageRelay triggerArea;
	public float stayDuration = 1;

	public Image progressMeter;
	public Text textProgress;

	public Renderer switchRenderer;
	public Material switchMaterialOff;
	public Material switchMaterialOn;

	protected Entity triggerEntity;
	protected Collider triggerCollider;
	protected bool isStaying;
	protected EntityValidator entityValidator;

	protected float _progress;
	public virtual float progress
	{
		get
		{
			return _progress;
		}

		set
		{
			// Clamped to the range 0 to 1, and the text shows the rounded percentage, so 0.456
			// becomes 46%.
			_progress = Mathf.Clamp01(value);

			if (progressMeter != null)
				progressMeter.fillAmount = _progress;

			if (textProgress != null)
				textProgress.text = string.Format("{0}%", Mathf.RoundToInt(_progress * 100));
		}
	}

	protected override void OnValueChanged()
	{
		base.OnValueChanged();

		// Keeps the meter in step with the switch, so an auto turn-off resets it to 0.
		if (isOn)
			progress = 1;
		else
			progress = 0;

		if (switchRenderer != null)
			switchRenderer.material = isOn ? switchMaterialOn : switchMaterialOff;
	}

	private void Start()
	{
		triggerArea.TriggerEnterEvent += OnTriggerAreaEnter;
		triggerArea.TriggerExitEvent += OnTriggerAreaExit;

		entityValidator = GetComponent<EntityValidator>();

		progress = 0;
	}

	protected override void Update()
	{
		base.Update();

		if (isStaying)
		{
			// 플레이어 캐릭터가 사라질 경우 이탈 처리
			if (triggerEntity == null || !triggerEntity.gameObject.activeInHierarchy)
			{
				OnStayEnd();
			}
		}

		if (isStaying && !isOn)
		{
			// With a stayDuration of 2 at 60 fps, each frame adds about 0.0083, so progress
			// reaches 1 after about 2 seconds.
			progress += (Time.deltaTime / stayDuration);
			if (progress >= 1)
			{
				OnProgressReached();
			}
		}
	}

	protected override void ProcessAutoTurnOff()
	{

		// Auto turn-off is held back while an entity is still inside the area.
		if (isStaying)
			return;

		base.ProcessAutoTurnOff();
	}

	private void ToggleProgressUI(bool active)
	{
		if (progressMeter != null)
			progressMeter.gameObject.SetActive(active);

		if (textProgress != null)
			textProgress.gameObject.SetActive(active);
	}

	protected virtual void OnProgressReached()
	{
		isOn = true;
	}

	protected virtual void OnStayBegin()
	{
		isStaying = true;

		ToggleProgressUI(true);
	}

	protected virtual void OnStayEnd()
	{
		isStaying = false;
		triggerEntity = null;
		triggerCollider = null;
		if (!isOn)
			progress = 0;

		ToggleProgressUI(false);
	}

	private void OnTriggerAreaEnter(CollisionMessageRelay sender, Collider otherCollider)
	{
		if (isOn)
			return;

		if (isStaying)
			return;

		Entity entity = otherCollider.GetComponent<Entity>();
		if (entity != null)
		{
			if (entityValidator != null && !entityValidator.IsValidEntity(entity))
				return;

			// 캐릭터가 진입하였음.
			triggerEntity = entity;
			triggerCollider = otherCollider;

			OnStayBegin();
		}
	}

	private void OnTriggerAreaExit(CollisionMessageRelay sender, Collider otherCollider)
	{
		// Only the collider that began the stay can end it; other colliders leaving are ignored.
		if (otherCollider == triggerCollider)
		{
			OnStayEnd();
		}
	}
}
