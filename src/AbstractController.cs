using UnityEngine;

/// <summary>
/// Base of the screens' controllers. The back key calls Back, which by default returns to the main
/// page of the common scene.
/// </summary>
public abstract class AbstractController : MonoBehaviour
{
	protected virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Back(null);
		}
	}

	public virtual void Back(GameObject button)
	{
		SceneConstant.ShowCommonScene(0);
	}
}

public abstract class AbstractView : MonoBehaviour
{
}

public abstract class AbstractWidget : MonoBehaviour
{
	public virtual void Start()
	{
	}
}
