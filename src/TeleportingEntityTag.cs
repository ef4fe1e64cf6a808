using System.Collections;
using UnityEngine;

/// <summary>
/// 분신 Entity로 만들기 위한 특수 Tag. 게임 로직에서 Teleporting Entity에게 특별한 룰을 적용하기 위해 사용.
/// </summary>
public class TeleportingEntityTag : MonoBehaviour
{
	void OnEnable()
	{
		StartCoroutine(DelayDetach());
	}

	IEnumerator DelayDetach()
	{
		// Warden은 OnEnable에서 컴포넌트가 존재하는지 체크함. 딜레이를 주어 Warden의 OnEnable이 끝난 후 Destroy 되도록 처리.
		yield return null;
		// Waiting one frame lets other components' OnEnable see the tag before it is removed; waiting
		// for the next physics step too lets the destination trigger see it, on a frame without one.
		yield return new WaitForFixedUpdate();
		Detach();
	}

	/// <summary>
	/// TeleportingEntityTag 컴포넌트를 제거.
	/// </summary>
	public void Detach()
	{
		Destroy(this);
	}
}
