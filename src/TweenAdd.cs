/*
 * On each enable plays a TweenPosition from a stored start to that start plus ToPos, enabling any
 * UIAnchor on the object meanwhile. Finished turns the anchor off again.
 */
using UnityEngine;

public class TweenAdd : MonoBehaviour
{
	public Vector3 ToPos;

	private void Awake()
	{
		if (base.GetComponent<UIAnchor>() != null)
		{
			base.GetComponent<UIAnchor>().enabled = true;
		}
	}

	private void OnEnable()
	{
		if (base.GetComponent<UIAnchor>() != null)
		{
			base.GetComponent<UIAnchor>().enabled = true;
		}
		TweenPosition component = base.GetComponent<TweenPosition>();
		// The tween is disabled while from and to are rewritten, then enabled and played forward
		// from the start. For example, a start of (0,100,0) with ToPos (0,-50,0) tweens to
		// (0,50,0) on every enable.
		component.enabled = false;
		// The start is captured on the first enable only, even when it is the origin.
		if (!this.hasFromPos)
		{
			Vector3 localPosition = base.gameObject.transform.localPosition;
			component.from = localPosition;
			component.to = localPosition + this.ToPos;
			this.fromPos = localPosition;
			this.hasFromPos = true;
		}
		else
		{
			component.from = this.fromPos;
			component.to = this.fromPos + this.ToPos;
		}
		component.enabled = true;
		component.PlayForward();
	}

	public void Finished()
	{
		if (base.GetComponent<UIAnchor>() != null)
		{
			base.GetComponent<UIAnchor>().enabled = false;
		}
	}

	private Vector3 fromPos = Vector3.zero;
	private bool hasFromPos = false;
}
