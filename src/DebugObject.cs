using UnityEngine;

/// <summary>
/// ApplicationInfo.IsDebug가 false일 경우 자신을 끔.
/// </summary>
public class DebugObject : MonoBehaviour
{
	void Start()
	{
		// In builds where ApplicationInfo.IsDebug is false the object turns itself off at start.
		gameObject.SetActive(ApplicationInfo.IsDebug);
	}
}
