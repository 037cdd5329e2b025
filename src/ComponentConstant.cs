using UnityEngine;

/// <summary>
/// Builds the shared user-interface components from their prefabs.
/// </summary>
public class ComponentConstant
{
	/// <summary>
	/// With no parent given, the dialog goes under the object tagged PanelRoot. Either button
	/// closes it; confirm then calls onConfirm, and cancel calls onCancel if there is one.
	/// </summary>
	public static void CreateDialog(GameObject parent, AbstractController controller, string title, string text,
		UIEventListener.VoidDelegate onConfirm, UIEventListener.VoidDelegate onCancel)
	{
		GameObject dialog = Object.Instantiate(Resources.Load("Prefab/Component/ItemDialog")) as GameObject;
		if (null == parent)
		{
			parent = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		dialog.transform.parent = parent.transform;
		DialogWidget widget = dialog.GetComponent<DialogWidget>();
		widget.labelTitle.text = title;
		widget.labelText.text = text;
		widget.btnConfirm.SetDelegate(delegate(GameObject go)
		{
			Object.Destroy(dialog);
			onConfirm(go);
		});
		widget.btnCancel.SetDelegate(delegate(GameObject go)
		{
			Object.Destroy(dialog);
			if (onCancel != null)
			{
				onCancel(go);
			}
		});
	}
}

public class DialogWidget : AbstractWidget
{
	public UILabel labelTitle;
	public UILabel labelText;
	public LabelButtonWidget btnConfirm;
	public LabelButtonWidget btnCancel;
}
