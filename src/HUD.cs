using UnityEngine;

/// <summary>
/// Sits on the play scene's camera. Its back and reset buttons raise flags that the play scene
/// reads and clears.
/// </summary>
public class HUD : MonoBehaviour {

	public bool IsBack = false;
	public bool IsReset = false;

	public void HandleBack()
	{
		IsBack = true;
	}

	public void HandleReset()
	{
		IsReset = true;
	}
}
