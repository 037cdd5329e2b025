// Stand-in for Unity's player (namespace UnityEngine): the frame loop, scene loading from a table of
// scene builders that the host fills, the frame clock, input, PlayerPrefs, Resources, sound and the
// device facts that the game reads. What the player would show or play is written to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The host's scene builders by scene name; each creates its scene's objects.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>Set by Quit; Run stops while it is set.</summary>
		public static bool quitRequested;
		public static string loadedLevelName;
		internal static readonly List<Tuple<MonoBehaviour, string, float>> invokes = new List<Tuple<MonoBehaviour, string, float>>();
		private static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		private static string pending;
		private static bool initialized;

		/// <summary>The scene is built at the start of the next frame.</summary>
		public static void LoadLevel(string name)
		{
			pending = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation load = new AsyncOperation { scene = name };
			loads.Add(load);
			return load;
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit: the game quits");
			quitRequested = true;
		}

		/// <summary>Runs the given number of frames, each 1/8 s long.</summary>
		public static void Run(int frames)
		{
			for (int i = 0; i < frames && !quitRequested; i++)
			{
				Frame();
			}
		}

		private static void Frame()
		{
			if (pending != null)
			{
				Build();
			}
			Time.Advance();
			foreach (MonoBehaviour m in Live().Where(m => !m.started))
			{
				if (m.Running)
				{
					m.started = true;
					m.Call("Start");
				}
			}
			foreach (MonoBehaviour m in Live())
			{
				if (m.Running && m.started)
				{
					m.Call("Update");
				}
			}
			foreach (MonoBehaviour m in Live())
			{
				m.StepRoutines();
			}
			foreach (Tuple<MonoBehaviour, string, float> call in invokes.Where(c => c.Item3 <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (!call.Item1.gameObject.destroyed)
				{
					call.Item1.Call(call.Item2);
				}
			}
			foreach (AsyncOperation load in loads.ToList())
			{
				load.progress = Math.Min(0.9f, load.progress + 0.3f);
				if (load.progress >= 0.9f && load.allowSceneActivation)
				{
					load.progress = 1f;
					loads.Remove(load);
					pending = load.scene;
				}
			}
			Input.keys.Clear();
		}

		private static List<MonoBehaviour> Live()
		{
			return GameObject.scene.Where(g => g.transform.parent == null).ToList().SelectMany(g => g.Tree())
				.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		/// <summary>Destroys the current scene's objects, then builds the pending scene.</summary>
		private static void Build()
		{
			if (!initialized)
			{
				initialized = true;
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "Stubs")))
				{
					foreach (MethodInfo m in assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
					{
						if (m.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
						{
							m.Invoke(null, null);
						}
					}
				}
			}
			string name = pending;
			pending = null;
			foreach (GameObject g in GameObject.scene.Where(g => g.transform.parent == null).ToList())
			{
				g.DestroyNow();
			}
			invokes.Clear();
			loads.Clear();
			loadedLevelName = name;
			if (scenes.TryGetValue(name, out Action build))
			{
				Console.WriteLine("scene loaded: " + name);
				build();
			}
			else
			{
				Console.WriteLine("scene " + name + " has no builder: it loads empty");
			}
		}
	}

	public class AsyncOperation
	{
		/// <summary>Climbs by 0.3 a frame; it waits at 0.9 while allowSceneActivation is false.</summary>
		public float progress;
		public bool allowSceneActivation = true;
		internal string scene;
	}

	public static class Time
	{
		public static float realtimeSinceStartup;
		public static float deltaTime;
		public static float timeScale = 1f;
		/// <summary>The scaled time that Invoke counts on.</summary>
		internal static float time;

		internal static void Advance()
		{
			realtimeSinceStartup += 0.125f;
			deltaTime = 0.125f * timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		/// <summary>Host side: the key counts as pressed during the next frame.</summary>
		public static void Press(KeyCode key)
		{
			keys.Add(key);
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1920; }
		}

		public static int height
		{
			get { return 1080; }
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Kept in memory, and in a file of key=value lines once the host names one.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		private static string file;

		public static void UseFile(string path)
		{
			file = path;
			if (File.Exists(path))
			{
				foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
				{
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}

		private static void Save()
		{
			if (file != null)
			{
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
			}
		}
	}

	public static class Resources
	{
		private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// <summary>The game's placeholder assets are registered here; a prefab leaves the scene.</summary>
		public static void Register(string path, Object asset)
		{
			assets[path] = asset;
			foreach (GameObject g in (asset as GameObject)?.Tree() ?? new GameObject[0])
			{
				GameObject.scene.Remove(g);
			}
		}

		public static Object Load(string path)
		{
			return assets[path];
		}

		/// <summary>The components of that type in the assets and the scene, in an array of that very type.</summary>
		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			Component[] found = assets.Values.OfType<GameObject>().SelectMany(g => g.Tree()).Concat(GameObject.scene)
				.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
			Object[] all = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, all, found.Length);
			return all;
		}

		public static void UnloadAsset(Object asset)
		{
			Console.WriteLine("Resources: unloaded " + asset.name);
		}

		public static void UnloadUnusedAssets()
		{
			Console.WriteLine("Resources: unused assets unloaded");
		}
	}

	public class AudioSource
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class QualitySettings
	{
		private static int level = 3;

		public static int GetQualityLevel()
		{
			return level;
		}

		public static void SetQualityLevel(int index)
		{
			level = index;
			Console.WriteLine("quality level: " + index);
		}
	}

	public static class SystemInfo
	{
		/// <summary>This machine's memory in megabytes.</summary>
		public static int systemMemorySize
		{
			get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); }
		}
	}
}
