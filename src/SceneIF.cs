using UnityEngine;
using System.Collections.Generic;

//Abstract class for a generic scene.
public abstract class SceneIF 
{
	/// <summary>
	/// The callback receives the number of the scene to change to.
	/// </summary>
	public delegate void SceneChangeCallback(int s);

	protected List<DrawLineBase> lines;
	protected DrawLineUtl du;
	protected Material Mat;
	protected PhysicsMaterial2D physMat;
	protected SceneChangeCallback SceneChange;
	protected int SceneID , nextScene;
	protected List<Items> SceneItems;

	//Input handling function
	public abstract void InputHandler();

	//Scene processing
	public abstract void SceneHandler();

	//Call this function for stating a scene.
	public abstract void Run(object obj = null);

	//Constructor
	public SceneIF(Material p_Mat,PhysicsMaterial2D p_physMat,SceneChangeCallback p_SceneChange)
	{
		du = new DrawLineUtl ();
		lines = new List<DrawLineBase> ();
		SceneItems = new List<Items>();
		Mat = p_Mat;
		physMat = p_physMat;
		SceneChange = p_SceneChange;
		// Both start at -1 until a subclass sets them.
		SceneID = -1;
		nextScene = -1;
	}

	//Function that draws an array of lines
	protected void DrawLines(List<DrawLineBase> ls)
	{
		foreach(DrawLineBase dr in ls)
		{
				dr.DrawL();

		}
	}

	//Function that cleans an array of lines
	protected void CleanLines(List<DrawLineBase> ls)
	{
		foreach(DrawLineBase line in ls)
		{
			// Only lines whose CleanL returns true are destroyed. The list itself keeps every
			// entry.
			if(line.CleanL())
			{
				line.destroy();
			}
		}
	}

}
