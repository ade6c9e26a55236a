using UnityEngine;

/// <summary>
/// Base of the buttons that act on a click: a click on the object calls PressAction.
/// </summary>
public abstract class GameButton : MonoBehaviour
{
	void OnMouseDown()
	{
		PressAction();
	}

	public abstract void PressAction();
}
