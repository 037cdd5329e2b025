/*
 * Builds the four scenes that Application loads by name. Register puts a builder for each into
 * Application.scenes, and Application.Build calls that builder after destroying the previous
 * scene's root objects. Each builder makes an inactive root with Root and hangs named children
 * under it with Make. It then sets the game components' public fields to those children and
 * activates the root last, so no component starts before its fields are set. Object names are also
 * the words that Program.Tap finds with GameObject.Find, so renaming one changes which taps reach
 * it.
 */
using UnityEngine;

/// <summary>
/// The start's scenes, built as the scene files would: each creates its objects under an inactive
/// root, sets their public fields, then activates the root so that Unity's life cycle begins.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Keys are the names used by LoadLevel, by Program's arguments and by
		// SceneConstant.ShowCommonScene ("Level"); assigning a key again replaces its builder.
		Application.scenes["Menu"] = Menu;
		Application.scenes["Level"] = Level;
		Application.scenes["Loading"] = Loading;
		Application.scenes["Race"] = Race;
	}

	private static void Menu()
	{
		GameObject root = Root();
		UIRootManager menu = Make("menu", root).AddComponent<UIRootManager>();
		menu.btnStart = Make("start", root, "Start").AddComponent<LabelButtonWidget>();
		menu.btnClose = Make("close", root, "Close").AddComponent<LabelButtonWidget>();
		// The clip's name is what AudioSource.PlayClipAtPoint prints, so a button sound shows as
		// "sound: ButtonClick".
		Make("audio", root).AddComponent<AudioManager>().soundButtonClick = new AudioClip { name = "ButtonClick" };
		GameObject title = Make("title", root, "Racing");
		title.transform.localPosition = new Vector3(0, 600, 0);
		title.AddComponent<UIAnchor>();
		TweenPosition tween = title.AddComponent<TweenPosition>();
		TweenAdd slide = title.AddComponent<TweenAdd>();
		slide.ToPos = new Vector3(0, -200, 0);
		tween.onFinished = slide.Finished;
		root.SetActive(true);
	}

	private static void Level()
	{
		GameObject root = Root();
		GameObject viewObject = Make("levelView", root);
		LevelView view = viewObject.AddComponent<LevelView>();
		// LevelController must sit on the same object as LevelView, because its Awake finds the
		// view with GetComponent and sets the view's prev, next and back delegates.
		view.levelController = viewObject.AddComponent<LevelController>();
		view.panelRoot = root;
		GameObject bar = Make("titleBar", root);
		view.titleBar = bar.AddComponent<NewTitleBarInfoWidget>();
		bar.AddComponent<DrawerAnimationWidget>();
		view.titleBar.btnBack = Make("btnBack", bar, "Back").AddComponent<ImageButtonWidget>();
		// Passing "" rather than null makes Make add a UILabel, which GetComponent then returns;
		// with null there would be no label to find.
		view.titleBar.labelTitle = Make("title", bar, "").GetComponent<UILabel>();
		view.titleBar.labelN2O = Make("nitro", bar, "").GetComponent<UILabel>();
		view.panMain = Make("panMain", root);
		view.panMain.AddComponent<SwitchWidget>();
		// Program.Tap's "drag" finds this object by the name viewScroll and drags its
		// UIDraggablePanel by -1920, one chapter page, since ItemChapterWidget places page N at x
		// = 1920 * N.
		view.viewScroll = Make("viewScroll", view.panMain);
		view.viewScroll.AddComponent<UIPanel>();
		view.viewScroll.AddComponent<UIDraggablePanel>();
		// Chapter pages go under this grid; LevelController.Update reads its
		// UICenterOnChild.closestObj each frame and saves the centred page as IndexLevelPage.
		view.itemGrid = Make("grid", view.viewScroll);
		view.itemGrid.AddComponent<UICenterOnChild>();
		view.imgPrev = Arrow("prev", view.panMain, "<", -900);
		view.imgNext = Arrow("next", view.panMain, ">", 900);
		view.itemIndex = Make("index", view.panMain).AddComponent<ItemIndexWidget>();
		view.imgLoadingArray = new GameObject[] { Make("loading", root, "Loading...") };
		view.imgBackground = Make("background", root).AddComponent<UITexture>();
		view.commonController = Make("common", root).AddComponent<CommonController>();
		Make("levelInfo", root).AddComponent<LevelInfoController>().objLock = Make("lock", root, "Chapter locked");
		root.SetActive(true);
	}

	private static void Loading()
	{
		GameObject root = Root();
		GameObject loading = Make("loading", root);
		LoadingView view = loading.AddComponent<LoadingView>();
		view.soundLoading = new AudioClip { name = "Loading" };
		view.labelProgress = Make("progress", root, "").GetComponent<UILabel>();
		view.labelTip = Make("tip", root, "").GetComponent<UILabel>();
		// Stays inactive until LoadingView.RefreshProgress, given a tap delegate, activates it and
		// sets its onClick.
		view.btnContinue = Make("continue", root, "Tap to continue");
		view.btnContinue.SetActive(false);
		LoadingController controller = loading.AddComponent<LoadingController>();
		controller.bg1 = Make("bg1", root);
		controller.bg2 = Make("bg2", root);
		controller.panelVideo = Make("panelVideo", root, "Watch a video for 2 nitro?");
		controller.panelVideo.SetActive(false);
		// The lambdas capture controller and drop the tapped object, since Btn_yes and Btn_No are
		// called with no argument.
		UIEventListener.Get(Make("yes", controller.panelVideo, "Yes")).onClick = go => controller.Btn_yes();
		UIEventListener.Get(Make("no", controller.panelVideo, "No")).onClick = go => controller.Btn_No();
		root.SetActive(true);
	}

	private static void Race()
	{
		GameObject root = Root();
		Make("raceManager", root).AddComponent<RaceManager>();
		GameObject uiObject = Make("raceUI", root);
		RaceUI_NGUI ui = uiObject.AddComponent<RaceUI_NGUI>();
		ui.btnSwitchInput = Make("switchInput", uiObject, "Input");
		ui.btnCamera = Make("camera", uiObject, "Camera");
		ui.btnPause = Make("pause", uiObject, "Pause");
		ui.itemNitro = Make("itemNitro", uiObject, "N2O").AddComponent<UISprite>();
		GameObject help = Make("tutorial", root);
		// Starts inactive; RaceUI_NGUI.Start activates it, runs ShowHelp, and calls StopHelp to
		// hide it again when no views were selected.
		help.SetActive(false);
		TutorialController tutorial = ui.tutorial = help.AddComponent<TutorialController>();
		tutorial.objMsgBox = Make("msgBox", help);
		tutorial.objMsgBox.SetActive(false);
		tutorial.labelTip1 = Make("tip1", tutorial.objMsgBox, "").GetComponent<UILabel>();
		tutorial.labelTip2 = Make("tip2", tutorial.objMsgBox, "").GetComponent<UILabel>();
		tutorial.labelTip3 = Make("tip3", tutorial.objMsgBox, "").GetComponent<UILabel>();
		tutorial.labelButton = Make("get", tutorial.objMsgBox, "").GetComponent<UILabel>();
		UIEventListener.Get(tutorial.labelButton.gameObject).onClick = go => tutorial.OnGet();
		tutorial.objGetButtonHili = Make("getHighlight", tutorial.objMsgBox, "(highlighted)");
		tutorial.objGetButtonHili.SetActive(false);
		tutorial.screenMask = Make("screenMask", help).AddComponent<UITexture>();
		UIEventListener.Get(tutorial.screenMask.gameObject).onClick = tutorial.OnScreenClicked;
		// Only the first step has suspendBeforePreview set and a showDistance of 0; every other
		// step carries 200.
		tutorial.viewTouchGuide = new AbstractTutorialView[] { Step(help, 0, true, 501, 502), Step(help, 200, false, 503, 504) };
		tutorial.viewNitros = new AbstractTutorialView[] { Step(help, 200, false, 505, 506) };
		tutorial.viewTouchDrift = new AbstractTutorialView[] { Step(help, 200, false, 507, 508) };
		tutorial.viewTurnAdvance = new AbstractTutorialView[] { Step(help, 200, false, 509, 510) };
		tutorial.viewPickAdvance = new AbstractTutorialView[] { Step(help, 200, false, 511, 512) };
		root.SetActive(true);
	}

	private static AbstractTutorialView Step(GameObject parent, float distance, bool beforePreview, int tip1, int tip2)
	{
		// Each step is named after its first tip id, for example step501 and step503 for the two
		// touch-guide steps.
		AbstractTutorialView step = Make("step" + tip1, parent).AddComponent<AbstractTutorialView>();
		step.showDistance = distance;
		step.suspendBeforePreview = beforePreview;
		step.strTip1 = tip1;
		step.strTip2 = tip2;
		// Every step shares ids 513, 514 and 500 for its third tip lines and button; each of
		// these, and each tip1 and tip2 passed in, has an entry in i18n's table.
		step.strTip31 = 513;
		step.strTip32 = 514;
		step.strBtn = 500;
		return step;
	}

	private static ImageButtonWidget Arrow(string name, GameObject parent, string text, float x)
	{
		GameObject arrow = Make(name, parent, text);
		arrow.transform.localPosition = new Vector3(x, 0, 0);
		arrow.AddComponent<TweenPosition>();
		arrow.AddComponent<TweenAlpha>();
		return arrow.AddComponent<ImageButtonWidget>();
	}

	/// <summary>The scene's root, tagged PanelRoot for toasts and dialogs; inactive until built.</summary>
	private static GameObject Root()
	{
		GameObject root = new GameObject("UI Root") { tag = "PanelRoot" };
		// Left inactive so that no component starts while the builder is still filling fields;
		// each builder activates it as its last step.
		root.SetActive(false);
		return root;
	}

	private static GameObject Make(string name, GameObject parent, string text = null)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		if (text != null)
		{
			go.AddComponent<UILabel>().text = text;
		}
		return go;
	}
}
