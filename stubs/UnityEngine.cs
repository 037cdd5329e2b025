// Stand-in for Unity's engine core (namespace UnityEngine): objects, components, the hierarchy and
// the life cycle that the game's scripts use, run by the plain frame loop in Application.cs.
// Nothing is drawn; only the members that the game calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		private string mName;

		/// <summary>A component answers with its game object's name, as in Unity.</summary>
		public string name
		{
			get { return this is Component c ? c.gameObject.mName : mName; }
			set { mName = value; }
		}

		/// <summary>Copies a prefab's whole hierarchy into the scene, pointing the copies' fields at the copies.</summary>
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here; passing a component throws an invalid cast,
			// whereas Unity copies the component's object and returns the copied component.
			return ((GameObject)original).Clone();
		}

		/// <summary>
		/// The object is destroyed at once and a component cannot be passed; Unity destroys after
		/// the current update loop and also accepts components.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).DestroyNow();
		}
	}

	public class GameObject : Object
	{
		/// <summary>Every object of the scene, whatever its place in the hierarchy.</summary>
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool active = true;
		public string tag;
		public Transform transform;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			scene.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Activating an object wakes the components below it that are now active.</summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			// Deactivating calls nothing here, while Unity calls OnDisable on the now inactive
			// behaviours.
			active = value;
			if (!was && activeInHierarchy)
			{
				Wake();
			}
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name)
		{
			return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			if (activeInHierarchy)
			{
				(component as MonoBehaviour)?.Wake();
			}
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T GetComponentInChildren<T>()
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		/// <summary>The components of the active objects from this one down, in hierarchy order.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(t => t.gameObject.Tree()));
		}

		private void Wake()
		{
			foreach (GameObject g in Tree().Where(g => g.activeInHierarchy).ToList())
			{
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
				{
					m.Wake();
				}
			}
		}

		internal GameObject Clone()
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CloneTree(map);
			foreach (Component c in map.Values.OfType<Component>())
			{
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
				{
					// Every field, private ones included, is carried over and remapped; Unity's
					// Instantiate copies only serialized fields, leaving the rest at their
					// defaults.
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						if (value != null && map.TryGetValue(value, out object mapped))
						{
							f.SetValue(c, mapped);
						}
					}
				}
			}
			copy.Wake();
			return copy;
		}

		private GameObject CloneTree(Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => c != transform))
			{
				Component k = c.Copy();
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.CloneTree(map).transform.parent = copy.transform;
			}
			return copy;
		}

		internal void DestroyNow()
		{
			foreach (GameObject g in Tree().ToList())
			{
				g.destroyed = true;
				scene.Remove(g);
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>())
				{
					// OnDestroy is called on every behaviour, even ones never woken, whereas Unity
					// calls it only on objects that were once active.
					m.Call("OnDestroy");
				}
			}
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		private Transform mParent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localEulerAngles;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				// The local position is kept when the parent changes, whereas Unity's parent
				// setter keeps the world position.
				mParent?.children.Remove(this);
				mParent = value;
				value?.children.Add(this);
			}
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// Awake, OnEnable, Start, Update and OnDestroy are found by name, whatever their access, and
	/// called as Unity calls them. Coroutines step once a frame; every yield waits one frame.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		private bool awake;
		internal bool started;
		private List<IEnumerator> routines = new List<IEnumerator>();

		internal bool Running
		{
			get { return enabled && gameObject.activeInHierarchy; }
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add(routine);
			}
		}

		public void Invoke(string methodName, float time)
		{
			Application.invokes.Add(Tuple.Create(this, methodName, Time.time + time));
		}

		internal void StepRoutines()
		{
			foreach (IEnumerator routine in routines.ToList())
			{
				// Routines on an inactive object wait and go on once it is active again; Unity
				// stops them on deactivation.
				if (gameObject.activeInHierarchy && !routine.MoveNext())
				{
					routines.Remove(routine);
				}
			}
		}

		internal void Wake()
		{
			if (!awake)
			{
				awake = true;
				Call("Awake");
			}
			if (enabled)
			{
				Call("OnEnable");
			}
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awake = copy.started = false;
			copy.routines = new List<IEnumerator>();
			return copy;
		}

		internal void Call(string method)
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null)
				{
					try
					{
						m.Invoke(this, null);
					}
					catch (TargetInvocationException e)
					{
						// The exception reaches the caller here, while Unity logs exceptions from
						// messages and goes on.
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return;
				}
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 one
		{
			get { return new Vector3(1, 1, 1); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Components must match exactly here; Unity's == on Vector3 also treats nearly equal
		/// vectors as equal.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return (x, y, z).GetHashCode(); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public class BoxCollider : Component
	{
		public Vector3 size;
	}

	public class AnimationState
	{
		public float length;
	}

	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();

		public AnimationState this[string clip]
		{
			get { return clips[clip]; }
			set { clips[clip] = value; }
		}
	}

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Material : Object { }

	public class WaitForEndOfFrame { }

	public class HideInInspector : Attribute { }

	/// <summary>Marks a static method that runs once before the first scene loads.</summary>
	public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }
}
