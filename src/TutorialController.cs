/*
 * Runs an in-race tutorial as a sequence of views chosen by level id. ShowHelp must run first: it
 * stores the race UI and RaceManager and picks the view array and its first view. Update and Start
 * read these values. Update shows the current view once the racer has gone past that view's
 * showDistance. Views call back to open the message box, toggle race controls, switch input and
 * suspend. OnGet closes the box and advances through Switch2NextStep, which ends the tutorial
 * after the last view.
 */
using System;
using UnityEngine;

public class TutorialController : MonoBehaviour
{
	public void ShowHelp(RaceUI_NGUI ui)
	{
		// The transform is reset to the parent's origin, with no rotation and unit scale.
		transform.localPosition = transform.localEulerAngles = Vector3.zero;
		transform.localScale = Vector3.one;
		raceUI = ui;
		raceMgr = RaceManager.instance;
		int level = LevelInfoManager.GetSelectedLevelInfo().Id;
		selectedViews = GetCurrentTurtorial(level);
		// Levels with no tutorial leave currentView null and viewIndex at -1.
		if (selectedViews != null)
		{
			currentView = selectedViews[0];
			viewIndex = 0;
		}
	}

	public void Switch2NextStep()
	{
		currentView.Show(this, false);
		viewIndex++;
		// Past the last view the tutorial stops through raceUI.StopHelp, and currentView keeps
		// pointing at the last view.
		if (viewIndex >= selectedViews.Length)
		{
			Hide();
		}
		else
		{
			currentView = selectedViews[viewIndex];
		}
	}

	public void UpdateSelectedViews(bool screenMode)
	{
		if (screenMode)
		{
			raceUI.SwitchInputScreen();
		}
		else
		{
			raceUI.SwitchInputSensor();
		}
	}

	private void Start()
	{
		// A first view that asks to suspend before preview is shown at once, without waiting for
		// its distance.
		if (currentView != null && currentView.SuspendBeforePreview())
		{
			currentView.Show(this, true);
		}
	}

	private AbstractTutorialView[] GetCurrentTurtorial(int level)
	{
		switch (level)
		{
		case 0:
			// Level 0 maps to viewTouchGuide, 1 to viewNitros, 2 to viewTouchDrift, 8 to
			// viewTurnAdvance and 15 to viewPickAdvance; any other level yields null.
			return viewTouchGuide;
		case 1:
			return viewNitros;
		case 2:
			return viewTouchDrift;
		case 8:
			return viewTurnAdvance;
		case 15:
			return viewPickAdvance;
		default:
			return null;
		}
	}

	private void Update()
	{
		if (!suspended && raceMgr.Status == RaceStatus.Racing)
		{
			if (!currentView.isVisible && raceMgr.racer.PassDistance >= currentView.showDistance)
			{
				currentView.Show(this, true);
			}
			// The Get button is highlighted after 5 real seconds: a box shown at 12.0 lights it
			// from 17.0 onward. Real time is used so that a paused timescale does not stop it.
			if (objMsgBox.activeSelf && Time.realtimeSinceStartup - msgBoxShowTime > 5f)
			{
				objGetButtonHili.SetActive(true);
			}
		}
	}

	public void Suspend()
	{
		// The flag makes repeated Suspend or Continue calls reach the view only once per change.
		if (!suspended)
		{
			suspended = true;
			currentView.Suspend();
		}
	}

	public void Continue()
	{
		if (suspended)
		{
			suspended = false;
			currentView.Continue();
		}
	}

	public virtual void Hide()
	{
		raceUI.StopHelp();
	}

	public void OnScreenClicked(GameObject go)
	{
		if (currentView != null)
		{
			currentView.OnScreenClicked(go);
		}
	}

	public void EnableScreenCollider(bool enable, float delay)
	{
		screenMask.cachedGameObject.SetActive(enable);
	}

	public bool SuspendBeforePreview()
	{
		if (currentView != null)
		{
			return currentView.SuspendBeforePreview();
		}
		return false;
	}

	public bool isScreenInputMode()
	{
		return raceUI.GetInputMode() == RaceUIBase.InputMode.ScreenMode;
	}

	public void ShowControl_SwitchInput(bool show)
	{
		raceUI.btnSwitchInput.SetActive(show);
	}

	public void ShowControl_Camera(bool show)
	{
		raceUI.btnCamera.SetActive(show);
	}

	public void ShowControl_Nitro(bool show)
	{
		raceUI.itemNitro.gameObject.SetActive(show);
	}

	public void ShowControl_Pause(bool show)
	{
		raceUI.btnPause.SetActive(show);
	}

	public void ShowMsgBox(int position, int strTip1, int strTip2, int strTip31, int strTip32, int strBtn)
	{
		// The third line joins strTip31 and strTip32 with two spaces.
		ShowMsgBox(position, i18n.GetString(strTip1), i18n.GetString(strTip2), i18n.GetString(strTip31) + "  " + i18n.GetString(strTip32), i18n.GetString(strBtn));
	}

	public void ShowMsgBox(int position, int strTip11, int strTip12, int strTip2, int strTip31, int strTip32, int strBtn)
	{
		string tip = i18n.GetString(strTip12);
		// A tip starting with "[" loses its first eight and last three characters before it fills
		// the {0} slot of strTip11.
		if (tip.StartsWith("["))
		{
			tip = tip.Substring(8, tip.Length - 11);
		}
		ShowMsgBox(position, string.Format(i18n.GetString(strTip11), tip), i18n.GetString(strTip2), i18n.GetString(strTip31) + "  " + i18n.GetString(strTip32), i18n.GetString(strBtn));
	}

	public void ShowMsgBox(int position, string strTip1, string strTip2, string strTip3, string strBtn)
	{
		// Position 0 puts the box above centre at 60 scaled by ratioHeight; any other value puts
		// it below, at -220.
		if (position == 0)
		{
			objMsgBox.transform.localPosition = new Vector3(0f, 60f * Constant.ratioHeight, 0f);
		}
		else
		{
			objMsgBox.transform.localPosition = new Vector3(0f, -220f * Constant.ratioHeight, 0f);
		}
		EnableScreenCollider(true, 0.5f);
		objMsgBox.SetActive(true);
		labelTip1.text = strTip1;
		labelTip2.text = strTip2;
		labelTip3.text = strTip3;
		labelButton.text = strBtn;
		msgBoxShowTime = Time.realtimeSinceStartup;
	}

	protected void ShowGetButtonHili()
	{
		objGetButtonHili.SetActive(true);
	}

	public void OnGet()
	{
		// Taps within one second of the box appearing are ignored. Resetting msgBoxShowTime to -1
		// marks the box as closed.
		if (Time.realtimeSinceStartup - msgBoxShowTime >= 1f)
		{
			msgBoxShowTime = -1f;
			EnableScreenCollider(false, 0.5f);
			objMsgBox.SetActive(false);
			objGetButtonHili.SetActive(false);
			Switch2NextStep();
		}
	}

	public AbstractTutorialView GetCurrentView()
	{
		return currentView;
	}

	[HideInInspector]
	public RaceManager raceMgr;

	[HideInInspector]
	public RaceUI_NGUI raceUI;

	public GameObject effectButtonSelected;

	public UITexture screenMask;

	public GameObject cameraObject;

	public UILabel labelTip1;

	public UILabel labelTip2;

	public UILabel labelTip3;

	public UILabel labelButton;

	public GameObject objMsgBox;

	public GameObject objGetButtonHili;

	public AbstractTutorialView[] viewTouchGuide;

	public AbstractTutorialView[] viewNitros;

	public AbstractTutorialView[] viewTouchDrift;

	public AbstractTutorialView[] viewTurnAdvance;

	public AbstractTutorialView[] viewPickAdvance;

	/// <summary>
	/// Stays at -1 until ShowHelp finds views for the level.
	/// </summary>
	public int viewIndex = -1;

	public AbstractTutorialView[] selectedViews;

	private AbstractTutorialView currentView;

	private bool suspended;

	private float msgBoxShowTime = -1f;
}
