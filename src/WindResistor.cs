using UnityEngine;

/// <summary>
/// 바람을 막는 오브젝트.
/// </summary>
public class WindResistor : MonoBehaviour 
{

}
