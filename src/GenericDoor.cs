/// <summary>
/// A door that plays its animation each time it opens or closes; subclasses such as SlidingDoor
/// give the animation.
/// </summary>
public class GenericDoor : Door
{
	protected override void OnOpenedChanged()
	{
		base.OnOpenedChanged();

		PlayDoorAnimation();
	}

	protected virtual void PlayDoorAnimation()
	{
	}
}
