/*
 * Animates a two-leaf door for GenericDoor. Each PlayDoorAnimation builds a new sequence that
 * moves both leaves, and optionally scales them, to their opened or closed local values as chosen
 * by isOpened. Every tween starts at time zero and lasts openDuration. Subclasses override
 * CreateAnimationSequence to add tweens.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 슬라이딩 도어.
/// </summary>
public class SlidingDoor : GenericDoor
{
	public Transform doorLeft;
	public Transform doorRight;

	public Vector3 doorLeftPosition_Opened;
	public Vector3 doorLeftPosition_Closed;
	public Vector3 doorRightPosition_Opened;
	public Vector3 doorRightPosition_Closed;

	public bool animateScale;
	public Vector3 doorLeftScale_Opened = Vector3.one;
	public Vector3 doorLeftScale_Closed = Vector3.one;
	public Vector3 doorRightScale_Opened = Vector3.one;
	public Vector3 doorRightScale_Closed = Vector3.one;

	public float openDuration = 0.3f;

	private Sequence doorTweenSequence;

	private void OnDestroy()
	{
		if (doorTweenSequence != null)
			doorTweenSequence.Kill();
	}

	protected virtual Sequence CreateAnimationSequence()
	{
		Sequence sequence = DOTween.Sequence();
		// Runs the sequence on unscaled time, so the door still moves while Time.timeScale is
		// zero.
		sequence.SetUpdate(true);

		// 도어 이동
		Tweener tweener = doorLeft.DOLocalMove(isOpened ? doorLeftPosition_Opened : doorLeftPosition_Closed, openDuration);
		sequence.Insert(0, tweener);

		tweener = doorRight.DOLocalMove(isOpened ? doorRightPosition_Opened : doorRightPosition_Closed, openDuration);
		sequence.Insert(0, tweener);

		// 스케일 애니메이션
		if (animateScale)
		{
			tweener = doorLeft.DOScale(isOpened ? doorLeftScale_Opened : doorLeftScale_Closed, openDuration);
			sequence.Insert(0, tweener);

			tweener = doorRight.DOScale(isOpened ? doorRightScale_Opened : doorRightScale_Closed, openDuration);
			sequence.Insert(0, tweener);
		}

		return sequence;
	}

	protected override void PlayDoorAnimation()
	{
		// Kills the sequence still running so that a new one does not tween the same leaves at the
		// same time.
		if (doorTweenSequence != null)
			doorTweenSequence.Kill();
		doorTweenSequence = CreateAnimationSequence();
		doorTweenSequence.Play();
	}
}
