using UnityEngine;

/// <summary>
/// Drives the entity's animator: the hurt flag is on from StartHurt until EndHurt.
/// </summary>
public class EntityAnimatorController : MonoBehaviour
{
    protected readonly int AnimParam_Hurt = Animator.StringToHash("hurt");

    public Animator animator;

    public void StartHurt()
    {
        animator.SetBool(AnimParam_Hurt, true);
    }

    public void EndHurt()
    {
        animator.SetBool(AnimParam_Hurt, false);
    }
}
