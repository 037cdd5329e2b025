// Stand-in for the NGUI user-interface kit: the widgets, panels, tweens and click events that the
// game's scripts use, doing that work plainly. Nothing is drawn; a tap is the host calling onClick.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public class UIPanel : MonoBehaviour
{
	public int depth;
	public Vector4 clipRange;
}

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;

	/// <summary>Host side: a finished drag by the distance, then the grid centres the child nearest the middle.</summary>
	public void Drag(float distance)
	{
		if (!enabled)
		{
			return;
		}
		transform.localPosition = transform.localPosition + new Vector3(distance, 0, 0);
		UICenterOnChild center = GetComponentInChildren<UICenterOnChild>();
		center.closestObj = null;
		onDragFinished?.Invoke();
		center.Recenter();
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback();

	public OnCenterCallback onFinished;
	public Transform closestObj;

	/// <summary>Moves the panel above so closestObj, or else the child nearest the middle, stands in the middle.</summary>
	public void Recenter()
	{
		Transform panel = transform.parent;
		if (closestObj == null)
		{
			for (int i = 0; i < transform.childCount; i++)
			{
				Transform child = transform.GetChild(i);
				if (closestObj == null || Math.Abs(child.localPosition.x + panel.localPosition.x) < Math.Abs(closestObj.localPosition.x + panel.localPosition.x))
				{
					closestObj = child;
				}
			}
		}
		float x = closestObj.localPosition.x + transform.localPosition.x;
		panel.localPosition = new Vector3(0 - x, panel.localPosition.y, panel.localPosition.z);
		UIPanel clip = panel.GetComponent<UIPanel>();
		clip.clipRange = new Vector4(x, clip.clipRange.y, clip.clipRange.z, clip.clipRange.w);
		onFinished?.Invoke();
	}
}

/// <summary>Moves its object from from to to over duration seconds once played, then calls onFinished.</summary>
public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	public Action onFinished;
	private float factor = -1f;

	public void PlayForward()
	{
		factor = 0f;
	}

	public void Reset()
	{
		factor = -1f;
	}

	private void Update()
	{
		if (factor < 0f)
		{
			return;
		}
		factor = Math.Min(1f, factor + Time.deltaTime / duration);
		transform.localPosition = from + (to - from) * factor;
		if (factor == 1f)
		{
			factor = -1f;
			onFinished?.Invoke();
		}
	}
}

public class TweenAlpha : MonoBehaviour
{
	public void Reset() { }
}

public class UIAnchor : MonoBehaviour { }

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public int height;
}

public class UITexture : MonoBehaviour
{
	public GameObject cachedGameObject
	{
		get { return gameObject; }
	}
}

public class UIAtlas : MonoBehaviour
{
	public Texture texture;
	public Material spriteMaterial;
}
