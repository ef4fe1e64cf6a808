/*
 * Switchable steam vent whose isOn maps to isActivated. That value plays or stops the particle
 * effect, enables or disables the damage trigger, and plays or stops an optional AudioSource on
 * this object. Start fetches the AudioSource and then applies activateOnStart.
 */
using UnityEngine;

/// <summary>
/// 증기 클래스.
/// </summary>
public class Steam : MonoBehaviour, ISwitchable
{
	public bool activateOnStart = true;

	public ParticleSystem steamEffect;
	public DamageTrigger damageTrigger;

	private bool _isActivated;
	public bool isActivated
	{
		get
		{
			return _isActivated;
		}

		set
		{
			_isActivated = value;

			if (_isActivated)
			{
				steamEffect.Play();
				damageTrigger.enabled = true;
			}
			else
			{
				steamEffect.Stop();
				damageTrigger.enabled = false;
			}

			if (soundSource != null)
			{
				if (_isActivated)
					soundSource.Play();
				else
					soundSource.Stop();
			}
		}
	}

	private AudioSource soundSource;

	// Use this for initialization
	void Start ()
	{
		soundSource = GetComponent<AudioSource>();

		isActivated = activateOnStart;
	}

	#region ISwitchable members
	public bool isOn
	{
		get
		{
			return isActivated;
		}

		set
		{
			isActivated = value;
		}
	}
	#endregion
}
