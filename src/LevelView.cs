/*
 * Runs the chapter-select screen as a horizontal pager of nine chapter widgets that wraps from the
 * last chapter back to the first. Start wires the buttons, then the Init coroutine builds the
 * widgets over several frames and jumps to the saved page. Every other method reads
 * GameSettings.IndexLevelPage as the current page. Whenever a drag, a recenter or a widget
 * callback settles the page, UpdateIndexTip refreshes the dot indicator, lock model, arrows and
 * visible pages. UpdateTransform then moves far pages to the other side. ShowPanMain and
 * HidePanMain switch the pager's depth and the main panel's position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LevelInfo = LevelInfoData.LevelInfoItem;

public class LevelView : AbstractView
{

    /// <summary>关卡入口</summary>
    public enum EntryEnum 
    {
        /// <summary>未知入口</summary>
        unknow,
        /// <summary>普通入口</summary>
        normal,
        /// <summary>结果页面入口</summary>
        result
    };

    private bool isMoveable = true;

    /// <summary>
    /// Setting the property also calls levelController.ResetMoveable, so levelController must
    /// already be assigned. ShowPanMain and HidePanMain write the field directly, so that call does
    /// not happen there.
    /// </summary>
    public bool IsMoveable
    {
        get
        {
            return isMoveable;
        }
        set
        {
            isMoveable = value;
            levelController.ResetMoveable();
        }
    }
    private bool isChapterNewShow = false;

    public bool IsChapterNewShow
    {
        set
        {
            isChapterNewShow = value;
        }
        get
        {
            return isChapterNewShow;
        }
    }
	
	#region 绑定物体
    /// <summary> 面板</summary>
    public GameObject panelRoot;
    public NewTitleBarInfoWidget titleBar;
    /// <summary> 中间面板 </summary>
    public GameObject panMain;


    public GameObject[] imgLoadingArray;

    public GameObject viewScroll;
    public GameObject itemGrid;

    private List<ItemChapterWidget> itemChapterList = new List<ItemChapterWidget>();
    public List<ItemChapterWidget> ItemChapterList
    {
        get{
            return itemChapterList;
        }
    }

    /// <summary>
    /// Width of one chapter page: 1920 design pixels scaled by Constant.ratioWidth. It is used to
    /// place the scroll view and its clip range on a given page.
    /// </summary>
    private int itemWidth = (int) (1920 * Constant.ratioWidth);
    public int ItemWidth
    {
        get
        {
            return itemWidth;
        }
    }
    /// <summary> 小箭头的 </summary>
    public ImageButtonWidget imgPrev, imgNext;
    /// <summary> 上面的点点点 </summary>
    public ItemIndexWidget itemIndex;
    #endregion
    #region 声音
    /// <summary> 点击继续的声音 </summary>
    public AudioClip soundContinue;
    #endregion
    #region 委托
    /// <summary> 选中上一关 </summary>
    public UIEventListener.VoidDelegate delSelectPrev;
    /// <summary> 选中下一关 </summary>
    public UIEventListener.VoidDelegate delSelectNext;
    /// <summary> 显示车辆选择界面 </summary>
    public UIEventListener.VoidDelegate delShowCarSelect;
    /// <summary> 商店点击 </summary>
    public UIEventListener.VoidDelegate delShowStore;
    /// <summary> 从商店回来 </summary>
    public UIEventListener.VoidDelegate delRefresh;
    /// <summary> 返回点击</summary>
    public UIEventListener.VoidDelegate delBack;
    #endregion
    //用于过渡动画
    private Vector3 sourceViewScrollPos;
    private Vector4 sourceViewScrollClipRange;
    private Vector3 deltaViewScrollPos;
    private Vector4 deltaViewScrollClipRange;
    private float duration2ViewScroll = 0;
    private float elapsed2ViewScroll = 0;
    /// <summary>
    /// Normal depth of the scroll panel. HidePanMain drops it to -2, and ShowPanMain restores this
    /// value.
    /// </summary>
    private const int DEPTH_VIEW_SCROLL = 0;
    
    public UITexture imgBackground;
    public CommonController commonController;
    public LevelController levelController;

    /// <summary>
    /// Awake copies this into entryCurrent and resets it to unknow. A value written before the view
    /// wakes therefore applies to this one view only.
    /// </summary>
    static public int entry;
    int entryCurrent;
    private void Awake()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        // The title bar gets its own UIPanel, separate from the scroll view's panel.
        titleBar.gameObject.AddComponent<UIPanel>();
        entryCurrent = entry;
        entry = (int)EntryEnum.unknow;
    }

    /// <summary>
    /// Returns the screen to an interactive state. It refreshes the title bar, re-enables paging
    /// through the property so the controller is told, and turns dragging back on.
    /// </summary>
    public void Resume()
    {
        titleBar.UpdateData(null);
        IsMoveable = true;
        viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
    }

    private void Start()
    {
        // These calls pass the values the delegate fields hold at this moment. The fields must be
        // assigned before Start runs, because assigning them later does not change what the
        // buttons received.
        imgPrev.SetDelegate(delSelectPrev);
        imgNext.SetDelegate(delSelectNext);

        titleBar.btnBack.SetDelegate(delBack);
        titleBar.SetNeededController(GetComponent<LevelController>(), commonController);
        titleBar.SetStateSingleLine(i18n.GetString(82), null);

        StartCoroutine(Init());

        //添加滑动回调事件
        viewScroll.GetComponent<UIDraggablePanel>().onDragFinished = DragFinish;
        // A finished recenter ends in DragFinish too, so a page change from
        // StartUpdateLevelPageIndex is handled the same way as a drag.
        itemGrid.GetComponent<UICenterOnChild>().onFinished = DragFinish;

    }

    /// <summary>
    /// Spreads the setup over frames, since each yield return 0 waits one frame. The nine widgets
    /// are created hidden, and only on a later frame are the loading images cleared and the widgets
    /// shown. RestoreLevelPageIndex runs last because it measures the level widgets inside the
    /// chosen chapter.
    /// </summary>
    public IEnumerator Init()
    {
        IsMoveable = true;
        viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
        itemIndex.Init(9, 40, 121);


        yield return 0;

        for (int i = 0; i < 9; i++)
        {
            // Each widget is handed Refresh, UnlockAllChapter and RefreshAllItem. This lets the
            // widget refresh this view's title bar, unlock every chapter or rerun the page update.
            ItemChapterWidget item = ItemChapterWidget.Create(this, itemGrid, i, GetComponent<LevelController>(),
                commonController,
                delShowCarSelect, null, Refresh, UnlockAllChapter, RefreshAllItem);
            itemChapterList.Add(item);
            
            item.Hide();
        }

        yield return 0;

        foreach (GameObject imgLoading in imgLoadingArray)
        {
            imgLoading.SetActive(false);
        }

        foreach (ItemChapterWidget item in itemChapterList)
        {
            item.Show();
        }

		RestoreLevelPageIndex();
			
        yield return 0;
    }

    void RefreshAllItem(GameObject obj)
    {
        StartUpdateLevelPageIndex();
    }

    private void Refresh(GameObject obj)
    {
        titleBar.UpdateData(null);
    }

    /// <summary>
    /// Picks the starting page, moves the scroll view onto it and then runs the normal page update.
    /// </summary>
    void RestoreLevelPageIndex()
    {
        // Clamps the saved page to the nine chapter pages, 0 to 8, before it is used as a list
        // index.
        if(GameSettings.IndexLevelPage<0)
        {
            GameSettings.IndexLevelPage=0;
        }
        if(GameSettings.IndexLevelPage > 8)
        {
            GameSettings.IndexLevelPage = 8;
        }

        //--------eg从72开始找，如果有锁定停止。说明lockedId确定了
        int lockedId = GameSettings.MaxRaceLevelPassed - LevelInfoData.datas[0].GID +1;
        // The range check keeps both datas[lockedId - 1] and datas[lockedId] inside the 54
        // entries. When lockedId is 1, level 0 has UnlockStars 0, so the empty branch leaves the
        // page as saved.
        if(lockedId>0 && lockedId<54)
        {
            if(LevelInfoData.datas[lockedId-1].UnlockStars == 0)
            {
                
            }else 
            {
                if(LevelInfoData.datas[lockedId-1].ChapterId == GameSettings.IndexLevelPage )  //如果MAXlevelpassed all clear, the next level is not equals to indextpage
                {
                    if(LevelInfoManager.IsLevelLocked(LevelInfoData.datas[lockedId].ChapterId, lockedId) == false)//如果下一关不是lock 停留当前chapterPage
                    {
                        GameSettings.IndexLevelPage  = LevelInfoData.datas[lockedId].ChapterId;
                    }
                }
            }
        }

        // Layout is measured from the chosen chapter's level widgets, so at least three are
        // needed. The clip width is the span from the first to the third widget plus one collider
        // width, scaled by ratioWidth.
        NewItemLevelWidget[] itemLevelList= itemChapterList[GameSettings.IndexLevelPage].gameObject.GetComponentsInChildren<NewItemLevelWidget>();
        Vector3 itemSize = itemLevelList[0].gameObject.GetComponent<BoxCollider>().size;
        float itemColliderWidth =  itemSize.x;
        Vector3 offset = itemLevelList[2].transform.localPosition - itemLevelList[0].transform.localPosition;
        // The scroll view moves left by one page width per index while the clip centre moves right
        // by the same amount. Together these keep the chosen page inside the visible area.
        viewScroll.transform.localPosition =
            new Vector3(-itemWidth*GameSettings.IndexLevelPage,-50*Constant.ratioChanged,0);
        viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * GameSettings.IndexLevelPage, 0, (offset.x +itemColliderWidth)*Constant.ratioWidth,360*Constant.ratioChanged);
        StartUpdateLevelPageIndex();

    }

    /// <summary>
    /// 放在中间的时候如果可以翻页，就翻页
    /// </summary>
    private void UpdateTransform()
    {
        // The current page's x is read first, because every other page's distance is measured from
        // it.
        float currentPageX = itemChapterList[GameSettings.IndexLevelPage].transform.localPosition.x;

        for (int i = 0; i < itemChapterList.Count; i++)
        {
            float itemX = itemChapterList[i].transform.localPosition.x;


            // This is the distance from the current page, counted in whole pages. A page more than
            // half a loop away is moved to the other side by a full loop of chapters. This keeps
            // the pages on both sides of the current one filled, so paging wraps.
            int pageDistance = (int)((currentPageX - itemX) / 1920);

            // This uses integer division, so with 9 chapters the limit is 4. A page five pages to
            // the left moves right by 9 times 1920 and ends up four pages to the right.
            if (pageDistance > LevelInfoManager.GetGameChapters().Count/2)
            {
                itemChapterList[i].transform.localPosition = itemChapterList[i].transform.localPosition + new Vector3(1920 * LevelInfoManager.GetGameChapters().Count, 0, 0);
            }
            else if (pageDistance < -LevelInfoManager.GetGameChapters().Count/2)
            {
                itemChapterList[i].transform.localPosition = itemChapterList[i].transform.localPosition - new Vector3(1920  * LevelInfoManager.GetGameChapters().Count, 0, 0);
            }
        }
    }


    /// <summary>
    /// true表示更新上一面,false表示更新下一面. (direction>0)？true：false
    /// </summary>
    public void StartUpdateLevelPageIndex(int direction = 0, int? distance = 0)
    {
        UpdateIndexTip();
        // Makes the current page's widget the centering target and recenters the grid on it.
        itemGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[GameSettings.IndexLevelPage].transform;
        itemGrid.GetComponent<UICenterOnChild>().Recenter();

        //此处不能判断翻页,如果是滑动，信号会延迟20帧，这个会导致滑动的时候，图片刷新
        UpdateTransform();

    }

    public void UpdateIndexTip()
    {
        itemIndex.SetIndex(GameSettings.IndexLevelPage);

        //显示第一个关卡的解锁信息
        if(LevelInfoManager.GetChapterInfoById(GameSettings.IndexLevelPage).IsLocked() == true)
        {
            LevelInfoController.instance.SetModelLock(true);
        }else
        {
            LevelInfoController.instance.SetModelLock(false);
        }



        //切图后刷新箭头的位置
        imgPrev.Show();
        imgNext.Show();
        // Resetting the arrow tweens puts them back at their start after each page change.
        imgPrev.GetComponentInChildren<TweenPosition>().Reset();
        imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
        imgNext.GetComponentInChildren<TweenPosition>().Reset();
        imgNext.GetComponentInChildren<TweenAlpha>().Reset();

        //隐藏掉除了当前3个之外的格子
        for (int i = 0; i < itemChapterList.Count; i++)
        {
            if (i < GameSettings.IndexLevelPage - 1 || i> GameSettings.IndexLevelPage + 1)
            {
                itemChapterList[i].Hide();
            }
            else
            {
                itemChapterList[i].Show();
            }
        }
        // Paging wraps, so the first page's left neighbour is the last chapter and the last page's
        // right neighbour is the first. For example, page 0 shows pages 8, 0 and 1.
        if (GameSettings.IndexLevelPage == 0)
        {
            itemChapterList[itemChapterList.Count-1].Show();
        }
        if (GameSettings.IndexLevelPage == itemChapterList.Count - 1)
        {
            itemChapterList[0].Show();
        }
    }

    private void DragFinish()
    {
        
        UpdateIndexTip();
        UpdateTransform();        
    }

    /// <summary>
    /// Given to every chapter widget as a callback, and unlocks every widget in the list at once.
    /// </summary>
    public void UnlockAllChapter(GameObject obj)
    {
        foreach (var itemChapterWidget in itemChapterList)
        {
            itemChapterWidget.Unlock();
        }
    }

	
	/// <summary>
	/// Forwards the controllers to the title bar, as Start does with this object's LevelController.
	/// </summary>
	public void SetNeededController(AbstractController controller,CommonController commonController)
	{
        titleBar.SetNeededController(controller,commonController);

	}

	#region 显示
	/// <summary>
	/// Restores the scroll depth, slides the title bar in and the main panel to the origin, and
	/// allows paging again.
	/// </summary>
	public void ShowPanMain () {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.GetComponent<DrawerAnimationWidget>().In ();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0,0,0);
        isMoveable = true;
	}

	/// <summary>
	/// Drops the scroll panel to depth -2, slides the title bar out, shifts the main panel 1000
	/// units left and stops paging.
	/// </summary>
	public void HidePanMain () {
        viewScroll.GetComponent<UIPanel>().depth = -2;
        titleBar.GetComponent<DrawerAnimationWidget>().Out ();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000,0,0);
        isMoveable = false;
	}
    #endregion


    /// <summary>
    /// No bounds check is done here, so an index outside the list makes the List indexer throw.
    /// </summary>
    public ItemChapterWidget GetItemChapterWidget(int indexPage)
    {
        return itemChapterList[indexPage];
    }


    /// <summary>
    /// indexItem must fall within the chosen chapter widget's level list.
    /// </summary>
    public NewItemLevelWidget GetItemLevelWidget(int indexPage ,int indexItem)
    {
        return itemChapterList[indexPage].NewItemLevelList[indexItem];
    }
	

    public void MoveIn()
    {

    }

    public void MoveOut()
    {
    }
}
