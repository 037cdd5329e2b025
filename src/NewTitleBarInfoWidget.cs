using UnityEngine;

/// <summary>
/// The title bar: a back button, the page's title and the player's nitro count.
/// </summary>
public class NewTitleBarInfoWidget : AbstractWidget
{
	public ImageButtonWidget btnBack;
	public UILabel labelTitle;
	public UILabel labelN2O;
	public AbstractController controller;
	public CommonController commonController;

	public override void Start()
	{
		base.Start();
		UpdateData(null);
	}

	public void SetNeededController(AbstractController controller, CommonController commonController)
	{
		this.controller = controller;
		this.commonController = commonController;
	}

	/// <summary>
	/// Shows the title on one line; the subtitle is not shown in this state.
	/// </summary>
	public void SetStateSingleLine(string title, string subtitle)
	{
		labelTitle.text = title;
	}

	public void UpdateData(GameObject obj)
	{
		labelN2O.text = "N2O " + GameSettings.CountN2O;
	}
}
