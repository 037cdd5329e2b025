using UnityEngine;

/// <summary>
/// A button with a text; a tap calls the delegate that is set.
/// </summary>
public class LabelButtonWidget : AbstractWidget
{
	public void SetDelegate(UIEventListener.VoidDelegate del)
	{
		UIEventListener.Get(gameObject).onClick = del;
	}
}

/// <summary>
/// A button with an image, such as the picker's arrows.
/// </summary>
public class ImageButtonWidget : LabelButtonWidget
{
	public void Show()
	{
		gameObject.SetActive(true);
	}
}
