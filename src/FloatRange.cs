using UnityEngine;

/// <summary>
/// A range of float values set in the inspector, e.g. a waypoint's stay duration.
/// </summary>
[System.Serializable]
public class FloatRange
{
	public float min;
	public float max;

	/// <summary>
	/// A random value between min and max, both inclusive.
	/// </summary>
	public float GetRandomValue()
	{
		return Random.Range(min, max);
	}
}
