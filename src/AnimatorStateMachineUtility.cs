/*
 * Finds the EntityAnimatorController on the animator's object, or failing that on its parent.
 * Returns it cast to T, or null.
 */
using UnityEngine;

public static class AnimatorStateMachineUtility
{
	public static T GetEntityAnimatorController<T>(Animator animator) where T : EntityAnimatorController
	{
		var controller = animator.GetComponent<EntityAnimatorController>();
		if (controller == null && animator.transform.parent != null)
		{
			controller = animator.transform.parent.GetComponent<EntityAnimatorController>();
		}

		return controller as T;
	}
}
