using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Each test starts on fresh settings, builds its scene with the start's builders and plays taps
/// through the start, reading what the stand-ins print.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		LevelInfoManager.SelectLevel(0);
		Application.quitRequested = false;
		Time.timeScale = 1f;
		Scenes.Register();
	}

	protected static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Application.Run(8);
	}

	protected static void Tap(string word, int frames = 2)
	{
		Program.Tap(word);
		Application.Run(frames);
	}

	protected static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}
}
