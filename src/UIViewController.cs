/// <summary>
/// A UI panel's view life; the same implementation as ViewController.
/// </summary>
public class UIViewController : ViewController
{
}
