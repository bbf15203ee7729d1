using UnityEngine;

/// <summary>
/// One reading of touch or mouse. Touch is used while a finger is down; otherwise the left mouse
/// button counts as one touch while it is held. Positions are in pixels.
/// </summary>
public class DKInput
{
	public enum InputType
	{
		touch,
		mouse
	}

	public static InputType GetInputType()
	{
		if (Input.touchCount > 0)
			return InputType.touch;
		return InputType.mouse;
	}

	public static int GetTMCount()
	{
		if (GetInputType() == InputType.touch)
			return Input.touchCount;
		return IsMouseLeftButtonDown() ? 1 : 0;
	}

	public static Vector3 GetTMPosition()
	{
		if (GetInputType() == InputType.touch)
			return Input.GetTouch(0).position;
		return Input.mousePosition;
	}

	public static TouchPhase GetTouchPhase()
	{
		return Input.GetTouch(0).phase;
	}

	public static bool IsMouseLeftButtonDown()
	{
		return Input.GetMouseButton(0);
	}
}
