using UnityEngine;

/// <summary>
/// A bar that is drawn in and out of the screen.
/// </summary>
public class DrawerAnimationWidget : AbstractWidget
{
	public void In()
	{
		gameObject.SetActive(true);
	}

	public void Out()
	{
		gameObject.SetActive(false);
	}
}

/// <summary>
/// A panel that is switched in and out of view by moving it.
/// </summary>
public class SwitchWidget : AbstractWidget
{
	public Vector3 Pos
	{
		set { transform.localPosition = value; }
	}
}
