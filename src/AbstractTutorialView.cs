using UnityEngine;

/// <summary>
/// One tutorial step. Shown, it holds the race and opens the message box with its strings; hidden,
/// it lets the race go on.
/// </summary>
public class AbstractTutorialView : MonoBehaviour
{
	public float showDistance;
	[HideInInspector]
	public bool isVisible;
	/// <summary>The step shows at once, before the race starts.</summary>
	public bool suspendBeforePreview;
	public int position;
	public int strTip1;
	public int strTip2;
	public int strTip31;
	public int strTip32;
	public int strBtn;
	private TutorialController controller;

	public void Show(TutorialController controller, bool show)
	{
		this.controller = controller;
		isVisible = show;
		if (show)
		{
			Suspend();
			controller.ShowMsgBox(position, strTip1, strTip2, strTip31, strTip32, strBtn);
		}
		else
		{
			Continue();
		}
	}

	public void Suspend()
	{
		Time.timeScale = 0f;
	}

	public void Continue()
	{
		Time.timeScale = 1f;
	}

	public bool SuspendBeforePreview()
	{
		return suspendBeforePreview;
	}

	public void OnScreenClicked(GameObject go)
	{
		controller.OnGet();
	}
}
