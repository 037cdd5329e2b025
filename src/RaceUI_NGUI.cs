using UnityEngine;

public class RaceUIBase : MonoBehaviour
{
	public enum InputMode
	{
		ScreenMode,
		SensorMode
	}
}

/// <summary>
/// The race's controls. When the race scene starts it runs the help of the selected level, and
/// stops it at once when the level has none.
/// </summary>
public class RaceUI_NGUI : RaceUIBase
{
	public GameObject btnSwitchInput;
	public GameObject btnCamera;
	public GameObject btnPause;
	public UISprite itemNitro;
	public TutorialController tutorial;
	private InputMode inputMode = InputMode.ScreenMode;

	private void Start()
	{
		tutorial.gameObject.SetActive(true);
		tutorial.ShowHelp(this);
		if (tutorial.selectedViews == null)
		{
			StopHelp();
		}
	}

	/// <summary>
	/// Hides the tutorial and gives back the controls and the running time.
	/// </summary>
	public void StopHelp()
	{
		tutorial.gameObject.SetActive(false);
		btnSwitchInput.SetActive(true);
		btnCamera.SetActive(true);
		btnPause.SetActive(true);
		itemNitro.gameObject.SetActive(true);
		Time.timeScale = 1f;
	}

	public void SwitchInputScreen()
	{
		inputMode = InputMode.ScreenMode;
	}

	public void SwitchInputSensor()
	{
		inputMode = InputMode.SensorMode;
	}

	public InputMode GetInputMode()
	{
		return inputMode;
	}
}
