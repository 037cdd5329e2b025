using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The row of dots above the picker; the current page's dot is marked.
/// </summary>
public class ItemIndexWidget : AbstractWidget
{
	private List<UILabel> dots = new List<UILabel>();

	public void Init(int count, int spacing, int y)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject dot = new GameObject("dot" + i);
			dot.transform.parent = transform;
			dot.transform.localPosition = new Vector3((i - (count - 1) / 2f) * spacing, y, 0);
			dots.Add(dot.AddComponent<UILabel>());
		}
	}

	public void SetIndex(int index)
	{
		for (int i = 0; i < dots.Count; i++)
		{
			dots[i].text = i == index ? "*" : "o";
		}
	}
}
