/*
 * Drives a paged level-select screen of twelve slots named I1 to I12: on start it jumps to the
 * page holding the first locked level, then paints each slot's sprite from its saved score and
 * labels it with its level number. The arrow buttons turn pages, show a pressed arrow sprite and
 * start a 250 ms timer whose callback only raises a flag. Update, on the main thread, consumes
 * that flag to restore both arrow sprites. Escape and Back load the PlayMenu scene.
 */
using System;
using System.Threading;
using UnityEngine.UI;
using UnityEngine;

public class levelSelect : MonoBehaviour {

	public Sprite SLicon;
	public Sprite S0icon;
	public Sprite S1icon;
	public Sprite S2icon;
	public Sprite S3icon;
	public Sprite NextPage;
	public Sprite NextPage0;
	public Sprite PrevPage;
	public Sprite PrevPage0;
	
	/// <summary>
	/// Zero-based page index; page p shows save slots p*12 through p*12+11.
	/// </summary>
	private int m_currentPage;
	/// <summary>
	/// Set by the timer callback on a thread-pool thread and consumed by Update on the main thread,
	/// so the callback itself never touches Unity objects.
	/// </summary>
	private bool resetArrows;
	// Timers are kept in fields: an unreferenced timer can be collected before it fires.
	private Timer myTimer;

	void Start () 
	{
		resetArrows=false;
		// Finds the index of the first locked score; levelNo stays 1 when nothing is locked.
		// Example: entries 0 to 29 unlocked and entry 30 locked give levelNo 30 and page (30-1)/12
		// = 2; a locked entry 0 gives (0-1)/12 = 0, because integer division truncates toward
		// zero.
		int levelNo=1;
		for(int i=0;i<SaveFile.GetInstance().SaveObj.Scores.Count;i++)
			if(SaveFile.GetInstance().SaveObj.Scores[i]==LevelScore.locked)
			{
				levelNo=i;
				break;
			}
		m_currentPage=(levelNo-1)/12;
		if(m_currentPage>Config.GetInstance().NoOfPages)
			m_currentPage=0;
		UpdatePage();
	}
	//---------------------------------------------------------------
	void UpdatePage()
	{
		// Reads Scores[m_currentPage*12+i], so Scores needs at least (m_currentPage+1)*12 entries.
		// Example: page 1 covers indices 12 to 23, labelled 13 to 24 because labels are one-based.
		for(int i=0;i<12;i++)
		{
			switch(SaveFile.GetInstance().SaveObj.Scores[m_currentPage*12+i])
			{
			case LevelScore.locked:
				GameObject.Find("I"+(i+1).ToString()).GetComponent<UnityEngine.UI.Image>().sprite=SLicon;
				break;
			case LevelScore.none:
				GameObject.Find("I"+(i+1).ToString()).GetComponent<UnityEngine.UI.Image>().sprite=S0icon;
				break;
			case LevelScore.One:
				GameObject.Find("I"+(i+1).ToString()).GetComponent<UnityEngine.UI.Image>().sprite=S1icon;
				break;
			case LevelScore.Two:
				GameObject.Find("I"+(i+1).ToString()).GetComponent<UnityEngine.UI.Image>().sprite=S2icon;
				break;
			case LevelScore.Three:
				GameObject.Find("I"+(i+1).ToString()).GetComponent<UnityEngine.UI.Image>().sprite=S3icon;
				break;
			}
			GameObject.Find("I"+(i+1).ToString()).transform.FindChild("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text=string.Format("{0}",(m_currentPage*12+i+1));		
		}			
	}
	//---------------------------------------------------------------
	public void LeftBtn()
	{
		if(m_currentPage>0)
		{
			Audio.GetInstance().PlaySFX(Audio.SFX.Button);
			GameObject.Find("left").GetComponent<UnityEngine.UI.Image>().sprite=PrevPage;
			myTimer=new Timer(timerCallback,null,250,0);
			m_currentPage--;
			UpdatePage();
		}
	}
	//---------------------------------------------------------------
	public void RightBtn()
	{
		// With NoOfPages pages the last index is NoOfPages-1, so the button stops advancing there.
		if(m_currentPage<Config.GetInstance().NoOfPages-1)
		{
			Audio.GetInstance().PlaySFX(Audio.SFX.Button);
			GameObject.Find("right").GetComponent<UnityEngine.UI.Image>().sprite=NextPage;
			myTimer=new Timer(timerCallback,null,250,0);
			m_currentPage++;
			UpdatePage();
		}
	}
	//---------------------------------------------------------------
	void timerCallback(System.Object state)
	{
		resetArrows=true;	
	}
	//---------------------------------------------------------------
	void Update()
	{
		if(resetArrows)
		{
			// Cleared first so each timer firing restores the arrows once; both arrows are reset
			// whichever one was pressed.
			resetArrows=false;
			GameObject.Find("left").GetComponent<UnityEngine.UI.Image>().sprite=PrevPage0;
			GameObject.Find("right").GetComponent<UnityEngine.UI.Image>().sprite=NextPage0;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel("PlayMenu");	
	}
	//---------------------------------------------------------------
	public void Back()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		Application.LoadLevel("PlayMenu");
	}
	//---------------------------------------------------------------		
}
