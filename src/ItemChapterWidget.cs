using System.Collections.Generic;
using UnityEngine;
using LevelInfo = LevelInfoData.LevelInfoItem;

/// <summary>
/// One chapter's page in the level picker's grid, with a tappable item for each of its levels.
/// </summary>
public class ItemChapterWidget : AbstractWidget
{
	private List<NewItemLevelWidget> newItemLevelList = new List<NewItemLevelWidget>();

	public List<NewItemLevelWidget> NewItemLevelList
	{
		get { return newItemLevelList; }
	}

	/// <summary>
	/// Builds the chapter's page under the grid at x = 1920 * index, its levels three to a row.
	/// </summary>
	public static ItemChapterWidget Create(LevelView view, GameObject grid, int index, LevelController levelController,
		CommonController commonController, UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delShowStore,
		UIEventListener.VoidDelegate delRefresh, UIEventListener.VoidDelegate delUnlockAll, UIEventListener.VoidDelegate delRefreshAll)
	{
		GameObject page = new GameObject("chapter" + index);
		page.transform.parent = grid.transform;
		page.transform.localPosition = new Vector3(1920 * index, 0, 0);
		ItemChapterWidget item = page.AddComponent<ItemChapterWidget>();
		foreach (LevelInfo info in LevelInfoData.datas)
		{
			if (info.ChapterId == index)
			{
				item.newItemLevelList.Add(NewItemLevelWidget.Create(page, info, item.newItemLevelList.Count, delShowCarSelect));
			}
		}
		return item;
	}

	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens every level of the chapter to taps.
	/// </summary>
	public void Unlock()
	{
		foreach (NewItemLevelWidget item in newItemLevelList)
		{
			item.SetLocked(false);
		}
	}
}

/// <summary>
/// One level on a chapter page. A tap on it while it is unlocked selects the level.
/// </summary>
public class NewItemLevelWidget : AbstractWidget
{
	public UILabel label;
	private LevelInfo info;
	private bool locked;
	private UIEventListener.VoidDelegate delShowCarSelect;

	public static NewItemLevelWidget Create(GameObject page, LevelInfo info, int index, UIEventListener.VoidDelegate delShowCarSelect)
	{
		GameObject go = new GameObject("level" + info.Id);
		go.transform.parent = page.transform;
		go.transform.localPosition = new Vector3(300 * (index % 3) - 300, 125 - 250 * (index / 3), 0);
		go.AddComponent<BoxCollider>().size = new Vector3(250, 250, 0);
		NewItemLevelWidget item = go.AddComponent<NewItemLevelWidget>();
		item.label = go.AddComponent<UILabel>();
		item.info = info;
		item.delShowCarSelect = delShowCarSelect;
		item.SetLocked(LevelInfoManager.IsLevelLocked(info.ChapterId, info.Id));
		UIEventListener.Get(go).onClick = item.OnClick;
		return item;
	}

	public void SetLocked(bool locked)
	{
		this.locked = locked;
		label.text = "Level " + info.Id + (locked ? " (locked)" : "");
	}

	private void OnClick(GameObject go)
	{
		if (!locked)
		{
			LevelInfoManager.SelectLevel(info.Id);
			if (delShowCarSelect != null)
			{
				delShowCarSelect(go);
			}
		}
	}
}
