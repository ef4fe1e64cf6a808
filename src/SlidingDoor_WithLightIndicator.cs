/*
 * Adds a colour tween on the door light's material to the sliding door sequence. It is inserted at
 * time zero, so it runs alongside the leaf movement for openDuration.
 */
using UnityEngine;
using DG.Tweening;

public class SlidingDoor_WithLightIndicator : SlidingDoor
{
	public Renderer doorLight;

	public Color doorLightColor_Opened = Color.white;
	public Color doorLightColor_Closed = Color.white;

	protected override Sequence CreateAnimationSequence()
	{
		Sequence sequence = base.CreateAnimationSequence();

		if (doorLight != null)
		{
			Tweener tweener = doorLight.material.DOColor(isOpened ? doorLightColor_Opened : doorLightColor_Closed, openDuration);
			sequence.Insert(0, tweener);
		}

		return sequence;
	}
}
