using UnityEngine;

/// <summary>
/// Projectile weapon that heats up as it fires. Heat runs from 0 to 1 and cools at coolingRate per
/// second; at 1 the weapon overheats and stays overheated until it has cooled down to 0.
/// </summary>
public class EntityWeapon_ProjectileWeapon : ControllableEntityWeapon
{
    public float coolingRate = 0.5f;

    private float _heatAmount;
    public float heatAmount
    {
        get
        {
            return _heatAmount;
        }
        set
        {
            _heatAmount = Mathf.Clamp01(value);

            if (_heatAmount >= 1f)
            {
                isOverheat = true;
            }
            else if (_heatAmount <= 0f)
            {
                isOverheat = false;
            }
        }
    }

    public bool isOverheat { get; private set; }

    private void Update()
    {
        if (heatAmount > 0f)
        {
            heatAmount -= coolingRate * Time.deltaTime;
        }
    }
}
