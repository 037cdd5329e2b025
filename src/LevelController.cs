using UnityEngine;

/// <summary>
/// Drives the level picker: the arrows page through the chapters with wrap-around, and a drag makes
/// the page that the grid centred the saved page. No paging happens while the view is not moveable.
/// </summary>
public class LevelController : AbstractController
{
	private LevelView view;
	private bool moveable;

	private void Awake()
	{
		view = GetComponent<LevelView>();
		view.delSelectPrev = SelectPrev;
		view.delSelectNext = SelectNext;
		view.delBack = Back;
	}

	public void ResetMoveable()
	{
		moveable = view.IsMoveable;
	}

	protected override void Update()
	{
		base.Update();
		Transform centred = view.itemGrid.GetComponent<UICenterOnChild>().closestObj;
		int index = view.ItemChapterList.FindIndex(item => item.transform == centred);
		if (moveable && index >= 0 && index != GameSettings.IndexLevelPage)
		{
			GameSettings.IndexLevelPage = index;
			view.StartUpdateLevelPageIndex();
		}
	}

	private void SelectPrev(GameObject button)
	{
		Select(-1);
	}

	private void SelectNext(GameObject button)
	{
		Select(1);
	}

	private void Select(int direction)
	{
		if (moveable)
		{
			int count = LevelInfoManager.GetGameChapters().Count;
			GameSettings.IndexLevelPage = (GameSettings.IndexLevelPage + direction + count) % count;
			view.StartUpdateLevelPageIndex(direction);
		}
	}
}

/// <summary>
/// The common scene's controller, which the picker hands on to its widgets.
/// </summary>
public class CommonController : MonoBehaviour
{
}

/// <summary>
/// Shows the lock over the current chapter of the picker.
/// </summary>
public class LevelInfoController : MonoBehaviour
{
	public static LevelInfoController instance;
	public GameObject objLock;

	private void Awake()
	{
		instance = this;
	}

	public void SetModelLock(bool locked)
	{
		objLock.SetActive(locked);
	}
}
