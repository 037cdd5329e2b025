using UnityEngine;

/// <summary>
/// The loading screen: the load's percentage, a random tip, and the tap to continue once loaded.
/// </summary>
public class LoadingView : AbstractView
{
	public AudioClip soundLoading;
	public UILabel labelProgress;
	public UILabel labelTip;
	public GameObject btnContinue;

	private void Start()
	{
		labelTip.text = TipInfoModel.GetRandomTip();
	}

	public void RefreshProgress(int percent)
	{
		labelProgress.text = percent + "%";
	}

	/// <summary>
	/// Loading is done: shows the tap to continue and hands it the tap.
	/// </summary>
	public void RefreshProgress(UIEventListener.VoidDelegate onTap)
	{
		labelProgress.text = "100%";
		btnContinue.SetActive(true);
		UIEventListener.Get(btnContinue).onClick = onTap;
	}
}
