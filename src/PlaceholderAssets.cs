/*
 * Builds the objects that Resources.Load hands out. Register is found through its
 * RuntimeInitializeOnLoadMethod attribute and invoked by Application.Build the first time a scene
 * is built. Each Resources.Register call takes the object's whole tree out of the scene, so scene
 * loads neither destroy nor run these objects.
 */
using UnityEngine;

/// <summary>
/// The game's prefabs and atlases as blank placeholders: each holds only the components that the
/// scripts use. They are registered with Resources before the first scene loads.
/// </summary>
public class PlaceholderAssets
{
	[RuntimeInitializeOnLoadMethod]
	private static void Register()
	{
		GameObject toast = new GameObject("ItemToast");
		ToastWidget toastWidget = toast.AddComponent<ToastWidget>();
		toastWidget.background = toast.AddComponent<UISprite>();
		toastWidget.background.height = 60;
		toastWidget.label = toast.AddComponent<UILabel>();
		toast.AddComponent<Animation>()["AniItemToast"] = new AnimationState { length = 2f };
		Resources.Register("Prefab/Component/ItemToast", toast);

		GameObject dialog = new GameObject("ItemDialog");
		DialogWidget dialogWidget = dialog.AddComponent<DialogWidget>();
		dialogWidget.labelTitle = Child(dialog, "title").AddComponent<UILabel>();
		dialogWidget.labelText = Child(dialog, "text").AddComponent<UILabel>();
		dialogWidget.btnConfirm = Child(dialog, "confirm").AddComponent<LabelButtonWidget>();
		dialogWidget.btnCancel = Child(dialog, "cancel").AddComponent<LabelButtonWidget>();
		// ComponentConstant.CreateDialog instantiates this path and writes to the DialogWidget's
		// title, text and both buttons, so all four fields must be set here.
		Resources.Register("Prefab/Component/ItemDialog", dialog);

		foreach (string name in new string[] { "Archive Atlas", "Avatar Atlas", "Common Atlas" })
		{
			UIAtlas atlas = new GameObject(name).AddComponent<UIAtlas>();
			atlas.texture = new Texture { name = name + " texture" };
			atlas.spriteMaterial = new Material { name = name + " material" };
			// One entry per name, at paths such as "Atlas/Common Atlas", each holding a texture
			// and a material named after the atlas.
			Resources.Register("Atlas/" + name, atlas.gameObject);
		}
	}

	private static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
