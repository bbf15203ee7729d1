using UnityEngine;

/// <summary>
/// A class of static functions that handle message box's UI
/// </summary>
public class MsgBox 
{
	/// <summary>
	/// Show a position on the UI from it's name
	/// </summary>
	/// <param name="name">Name of object</param>
	public static void Show(string name)
	{
		// GameObject.Find only finds active objects, so "Canvas" must be active. The named child
		// is looked up under the Canvas transform and may be inactive.
		GameObject.Find("Canvas").transform.FindChild(name).gameObject.SetActive(true);
	}

	/// <summary>
	/// Hide a position on the UI from it's name
	/// </summary>
	/// <param name="name">Name of object.</param>
	public static void Hide(string name)
	{
		GameObject.Find("Canvas").transform.FindChild(name).gameObject.SetActive(false);
	}
}
