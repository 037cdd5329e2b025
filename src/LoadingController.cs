/*
 * Drives the loading screen shown before a level. On waking it frees the previous scene's
 * resources and alternates between two backgrounds. Start then shows an offer panel: accepting
 * plays a video ad that grants two N2O before loading, and declining loads at once. Both paths end
 * in loadScene, which loads Constant.SceneName2Load asynchronously but holds activation back.
 * ClickToContinue plays a sound, and 1.35 seconds later StartInvoke lets the scene activate and
 * logs the level start.
 */
using System.Collections;
using UnityEngine;

public class LoadingController : AbstractController
{

	private LoadingView loadingView;
	/// <summary>
	/// Set by loadScene and read by StartInvoke, so it stays null until a load has started.
	/// </summary>
	private AsyncOperation async;

    public GameObject panelVideo;

    public GameObject bg1;
    public GameObject bg2;

	private int progress;

	/// <summary>
	/// Guards ClickToContinue so the sound and the delayed activation happen only once.
	/// </summary>
	private bool hasClicked = false;
    private void Awake()
    {
        //释放上一个场景的内容要在load方法完成之前做完
        ReleaseAllResources();

        loadingView = GetComponent<LoadingView>();

        // ShowWhat flips between 0 and 1 on each load, so bg1 and bg2 take turns.
        if(PlayerPrefs.GetInt("ShowWhat",0) == 0)
        {
            bg1.SetActive(true);
            bg2.SetActive(false);
            PlayerPrefs.SetInt("ShowWhat", 1);
        }else
        {
            
            bg1.SetActive(false);
            bg2.SetActive(true);

            PlayerPrefs.SetInt("ShowWhat", 0);
        }

    }
    void Start()
    {
        UMengConstant.CheckFirstIntoLoading();

        ClearAtlas();
        
        panelVideo.SetActive(true);
        
        PlayerPrefs.SetInt("EnterGameOver", 1);
    }

    public void Btn_yes()
    {
        ShowInterstitialGift(null);
    }
    public void Btn_No()
    {
        ShowInterstitialGiftCanceled(null);
    }
    void ShowInterstitialGift(GameObject button)
    {
        // Only the close callback grants the reward, starts the load and hides the panel, so the
        // load waits for that callback.
        AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd11, LevelInfoManager.GetSelectedLevelInfo().Id,
            () =>
            {
                OnInterstitialGiftClosed(string.Empty);
                panelVideo.SetActive(false);

            },
            null);
    }
    void ShowInterstitialGiftCanceled(GameObject button)
    {
        panelVideo.SetActive(false);
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    /// <summary>
    /// Grants two N2O and reports them through SwiftSDK, except in Android or iOS debug mode. Then
    /// it starts the scene load.
    /// </summary>
    public void OnInterstitialGiftClosed(string msg)
    {
        GameSettings.AddCountN2O(2);
        if (!ControllerTool.Instance.isAndroidDebug && !ControllerTool.Instance.isIOSDebug)
        {
            SwiftSDK.getGoods("N20", 2, 11, LevelInfoManager.GetSelectedLevelInfo().Id);
        }
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    /// <summary>
    /// 完成具体跳转游戏关卡
    /// </summary>
    protected void StartInvoke()
    {
        // Allowing activation here completes the load that loadScene held back.
        async.allowSceneActivation = true;

        if (!SceneConstant.isAwardRank)
        {
            UMengConstant.CheckPassEventFirstPlay(LevelInfoManager.GetSelectedLevelInfo().GID);
            UMengConstant.CheckFirstClickStart();
            UMengConstant.StartLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().Id);
        }
    }
	private IEnumerator loadScene(string secenName)
	{
		
		yield return new WaitForEndOfFrame();
		
		async = Application.LoadLevelAsync(secenName);
		
		//防止过早跳转
		async.allowSceneActivation = false;

		// With activation off, Unity's progress stops at 0.9, so this loop ends there. The bar
		// shows 0 to 90; for example, progress 0.45 shows 45.
		while (async.progress < 0.9f)
		{
            loadingView.RefreshProgress((int)(async.progress * 100));
            yield return new WaitForEndOfFrame();
		}


        // If QualityManager asks for it, quality drops to the fastest setting and one frame passes
        // before continuing.
        if (QualityManager.CheckIfNeedSwitchQuality() == true)
        {
            QualityManager.Switch2Fastest();
            yield return new WaitForEndOfFrame();
        }
		
		// This overload takes ClickToContinue instead of a percentage, giving the view the handler
		// that starts activation.
		loadingView.RefreshProgress(ClickToContinue);
		yield return new WaitForEndOfFrame();
	}

	public void ClickToContinue(GameObject obj)
	{
		if (hasClicked==false)
		{
			hasClicked = true;
			AudioUtil.PlaySoundEffect(loadingView.soundLoading);
			// Invoke finds the method by its name, so the string must match StartInvoke. The delay
			// counts from when the sound starts.
			Invoke("StartInvoke",1.35f);
		}
	}

	/// <summary>
	/// 屏蔽掉游戏内部的返回键
	/// </summary>
	public override void Back(GameObject button)
	{
		Debug.Log("loading");
	}

    /// <summary>
    /// Called in Awake, before the new scene loads, and again in OnDestroy. It collects garbage and
    /// then unloads assets that are no longer referenced.
    /// </summary>
    public static void ReleaseAllResources()
    {
        CarFacotry.RelleaseAll();
        MaterialFactory.ReleaseAll();
		System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// FindObjectsOfTypeAll also returns inactive objects. Every atlas name is logged, but only the
    /// two named atlases have their texture and material unloaded.
    /// </summary>
    public static void ClearAtlas()
    {
        //获取当前游戏内所有UIAtlas
        UIAtlas[] atlases=Resources.FindObjectsOfTypeAll(typeof(UIAtlas)) as UIAtlas[];
        foreach (UIAtlas atlas in atlases)
        {
            Debug.Log(atlas.name);
            if (atlas.name == "Archive Atlas" || atlas.name == "Avatar Atlas")
            {
                Resources.UnloadAsset(atlas.texture);
                Resources.UnloadAsset(atlas.spriteMaterial);
            }
        }
    }


    void OnDestroy()
    {
        ReleaseAllResources();
    }
}
