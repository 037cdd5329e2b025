using System;
using UnityEngine;

/// <summary>
/// The start. It does Unity's part: registers the scenes, keeps PlayerPrefs in PlayerPrefs.txt, and
/// plays the arguments: a scene name loads that scene, any other word is a tap or key. Three seconds
/// of frames run after each. Then it prints what the screen shows.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.UseFile("PlayerPrefs.txt");
		Scenes.Register();
		foreach (string arg in args)
		{
			if (Application.quitRequested)
			{
				break;
			}
			if (Application.scenes.ContainsKey(arg))
			{
				Application.LoadLevel(arg);
			}
			else
			{
				Console.WriteLine("> " + arg);
				Tap(arg);
			}
			Application.Run(24);
		}
		Console.WriteLine("screen of scene " + Application.loadedLevelName + ", level " + LevelInfoManager.GetSelectedLevelInfo().Id + " selected:");
		GameObject root = GameObject.Find("UI Root");
		if (root != null)
		{
			Print(root.transform, "");
		}
	}

	/// <summary>
	/// back is the back key, drag drags the picker one page on, toast:TEXT shows a toast (\n breaks
	/// a line); any other word taps the active object of that name, level:N the level with id N.
	/// </summary>
	public static void Tap(string word)
	{
		if (word == "back")
		{
			Input.Press(KeyCode.Escape);
		}
		else if (word == "drag")
		{
			GameObject.Find("viewScroll").GetComponent<UIDraggablePanel>().Drag(-1920);
		}
		else if (word.StartsWith("toast:"))
		{
			ToastWidget.Toast(word.Substring(6).Replace("\\n", "\n"));
		}
		else
		{
			GameObject button = GameObject.Find(word.Replace(":", ""));
			if (button == null)
			{
				Console.WriteLine("nothing to tap named " + word);
				return;
			}
			UIEventListener.Get(button).onClick?.Invoke(button);
		}
	}

	private static void Print(Transform t, string indent)
	{
		if (!t.gameObject.activeSelf)
		{
			return;
		}
		UILabel label = t.GetComponent<UILabel>();
		Vector3 p = t.localPosition;
		Console.WriteLine(indent + t.name + (p == Vector3.zero ? "" : " " + p) + (label == null ? "" : " \"" + label.text.Replace("\n", "\\n") + "\""));
		for (int i = 0; i < t.childCount; i++)
		{
			Print(t.GetChild(i), indent + "  ");
		}
	}
}
