/*
 * Handles the root screen's close and start buttons.
 */
using UnityEngine;

public class UIRootManager : AbstractController
{
	private void Awake()
	{
		// Both buttons get their handlers in Awake, before any click can arrive.
		this.btnClose.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_Close));
		this.btnStart.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_Start));
	}

	public void Btn_Close(GameObject go)
	{
		// Close only opens a confirmation dialog; the app quits only from its confirm callback.
		ComponentConstant.CreateDialog(null, this, i18n.GetString(68), i18n.GetString(274), new UIEventListener.VoidDelegate(this.ConfirmExit), null);
	}

	public void Btn_Start(GameObject go)
	{
		AudioManager.instance.PlayButtonOnClick();
		// Static car and scene flags are reset before common scene 1 is shown.
		CarController.entry = 0;
		CarController.modelid = 0;
		CarView.entry = 1;
		SceneConstant.isAwardRank = false;
		CarController.canShowAd = 1;
		SceneConstant.ShowCommonScene(1);
	}

	private void ConfirmExit(GameObject button)
	{
		Application.Quit();
	}

	public LabelButtonWidget btnClose;

	public LabelButtonWidget btnStart;
}
