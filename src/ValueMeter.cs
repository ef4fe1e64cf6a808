using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows value out of maxValue as the fill of an image.
/// </summary>
public class ValueMeter : MonoBehaviour
{
    public Image fillImage;

    [SerializeField]
    private int _value;
    [SerializeField]
    private int _maxValue = 10;

    public int value
    {
        get { return _value; }
        set
        {
            _value = value;
            UpdateMeter();
        }
    }

    public int maxValue
    {
        get { return _maxValue; }
        set
        {
            _maxValue = value;
            UpdateMeter();
        }
    }

    void UpdateMeter()
    {
        fillImage.fillAmount = Mathf.Clamp01((float)_value / _maxValue);
    }
}
