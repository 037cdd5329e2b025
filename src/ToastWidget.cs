/*
 * Shows a short message by cloning the ItemToast prefab under a panel and filling its label. The
 * static Toast methods create and place the clone, then call Init, which sizes the background to
 * the message's line count. The returned clip length lets callers wait until the toast's animation
 * has played.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class ToastItem
{
	public ToastItem(int type,int number)
	{
		this.type = type;
		this.number = number;
	}
	public int type;
	public int number;
}

public class ToastWidget : AbstractWidget
{
	public UISprite background;
	public UILabel label;

	public override  void Start()
	{
		base.Start();
	}

	private  void Init(string msg)
	{
		label.text = msg;
		string[] array = Regex.Split(msg, "\n", RegexOptions.IgnoreCase);
		if (array.Length - 1 > 0)
		{
			// Each line after the first adds 20 to the height: "a\nb\nc" splits into 3 parts and
			// adds 40, and a trailing "\n" still counts as one more line.
			background.height += 20 * (array.Length - 1);
		}
	}

	public static float Toast(string msg)
	{
		return ToastWidget.Toast(null, msg);
	}

	public static float Toast(GameObject parentPanel, string msg)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/ItemToast")) as GameObject;
		if (null == parentPanel)
		{
			// With no panel given, the first object tagged PanelRoot becomes the parent.
			parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		gameObject.transform.parent = parentPanel.transform;
		gameObject.transform.localPosition = parentPanel.transform.localPosition;
		gameObject.transform.localScale = parentPanel.transform.localScale;
		gameObject.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
		gameObject.GetComponent<ToastWidget>().Init(msg);
		// Returns the length in seconds of the AniItemToast clip on the clone.
		return gameObject.GetComponent<Animation>()["AniItemToast"].length;
	}
}
