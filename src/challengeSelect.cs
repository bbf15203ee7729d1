/*
 * Drives a paged screen of challenge levels loaded from .penx files in the persistent data folder,
 * showing up to twelve per page in slots I1 to I12 and hiding unused slots. Choosing a slot stores
 * that level in PlayData as a serialized level and loads the ChallengeDisplay scene. Adding a
 * challenge shows an input box; on OK the typed name is checked to stay inside the data folder,
 * the file is downloaded from the level server and written locally, and the list and page are
 * rebuilt. The page arrows use the same flag-and-timer sprite reset as the level-select screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Linq;
using System.Collections;
using UnityEngine.UI;
using UnityEngine;


public class challengeSelect : MonoBehaviour {

	/// <summary>
	/// Base URL; GetChallenge appends the typed name and the .penx extension.
	/// </summary>
	private const string serverPath = "http://levels.example/LineMania/Levels/";

	public Sprite SLicon;
	public Sprite S0icon;
	public Sprite S1icon;
	public Sprite S2icon;
	public Sprite S3icon;
	public Sprite NextPage;
	public Sprite NextPage0;
	public Sprite PrevPage;
	public Sprite PrevPage0;
	
	private int m_currentPage;
	private bool resetArrows;
	// Timers are kept in fields: an unreferenced timer can be collected before it fires.
	private Timer myTimer;

	/// <summary>
	/// Levels in the order Directory.GetFiles returns them, which is not guaranteed to be sorted;
	/// slot i on page p shows levels[p*12+i].
	/// </summary>
	List<Level>levels;
	/// <summary>
	/// Name typed into the message box, kept in a field so the GetChallenge coroutine can read it.
	/// </summary>
	string fileName="";

	void Start () 
	{
		resetArrows=false;
		levels=new List<Level>();

		FormLevelsList();

		m_currentPage=0;
		UpdatePage();
	}

	/// <summary>
	/// Appends to levels without clearing it, so a caller that rebuilds the list clears it first,
	/// as GetChallenge does.
	/// </summary>
	void FormLevelsList()
	{
		string[]files=Directory.GetFiles(Application.persistentDataPath+"/");
		foreach(var file in files)
		{
			// The path is prefixed with the data folder, so it is always longer than the five
			// characters compared; the comparison is case-sensitive, so files ending in .PENX are
			// skipped.
			if(file.Substring(file.Length-5)==".penx")
				levels.Add(LevelFile.ReadLevelFile(file));
		}
	}
	//---------------------------------------------------------------
	void UpdatePage()
	{
		// Hides all twelve slots first so that, on a partial page, slots past the last level stay
		// hidden.
		for(int i=0;i<12;i++)
			GameObject.Find("Canvas").transform.Find("I"+(i+1).ToString()).gameObject.SetActive(false);
		// Shows min(remaining, 12) slots. Example: 30 levels on page 2 give min(30-24, 12) = 6
		// slots, I1 to I6; with no levels the count is 0 and nothing is shown.
		for(int i=0;i<Math.Min(levels.Count-12*m_currentPage,12);i++)
		{
			GameObject.Find("Canvas").transform.Find("I"+(i+1).ToString()).gameObject.SetActive(true);
			switch(levels[m_currentPage*12+i].Score)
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
		// (Count-1)/12 is the last page index: 24 levels give 23/12 = 1, so pages 0 and 1 exist;
		// with no levels it is -1/12 = 0, so the button never advances.
		if(m_currentPage<(levels.Count-1)/12)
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
	public void PlayLevel(int i)
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Button);
		PlayData.GetInstance().nextLevelType=PlayData.LevelType.Serialized;
		PlayData.GetInstance().nextLevel=levels[m_currentPage*12+i];
		Application.LoadLevel("ChallengeDisplay");
	}
	//---------------------------------------------------------------
	public void AddChallenge()
	{
		MsgBox.Show("ChallengeMsgBox");
	}
	//---------------------------------------------------------------
	public void HandleChallengeOk()
	{
		// The name is read before the box is hidden, from the Text child of the box's input field.
		fileName=GameObject.Find("Canvas").transform.Find("ChallengeMsgBox").Find("InputField").Find("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text;
		MsgBox.Hide("ChallengeMsgBox");
		// The download runs as a coroutine so frames keep updating while it waits.
		StartCoroutine(GetChallenge());
	}
	//---------------------------------------------------------------
	IEnumerator GetChallenge()
	{
		// The path is checked before any request is made, so a rejected name never reaches the
		// server.
		string localPath = GetLevelFilePath(fileName);
		if (localPath == null)
		{
			MsgBox.Show("ErrMsg");
			yield break;
		}
		string url = serverPath+fileName+".penx";
		WWW www = new WWW(url);
		// Yielding the WWW object suspends the coroutine until the download finishes.
		yield return www;
		// A non-empty error string marks a failure: it is logged and the error box is shown, and
		// nothing is written.
		if (!string.IsNullOrEmpty(www.error))                              

		{
			syraniaLib.SDebug.GetInstance().Write(www.error);
			MsgBox.Show("ErrMsg");
		}
		else
		{
			// Overwrites any existing file with that name, then rebuilds the list from disk and
			// returns to page 0 so the new file is included.
			System.IO.File.WriteAllBytes(localPath,www.bytes);
			levels.Clear();
			m_currentPage=0;
			FormLevelsList();
			UpdatePage();
		}
	}
	//---------------------------------------------------------------
	public void HandlErrMsgOk()
	{
		MsgBox.Hide("ErrMsg");
	}
	//---------------------------------------------------------------
	private static string GetLevelFilePath(string name)
	{
		try
		{
			string baseDir = Path.GetFullPath(Application.persistentDataPath);
			// The trailing separator makes the prefix check match whole folder names, so a sibling
			// folder such as data2 does not count as inside data.
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseDir += Path.DirectorySeparatorChar;
			// Path.Combine returns the second argument alone when it is rooted, so an absolute
			// name is caught by the prefix check below.
			string fullPath = Path.GetFullPath(Path.Combine(baseDir, name + ".penx"));
			if (!fullPath.StartsWith(baseDir, StringComparison.Ordinal))
				return null;
			return fullPath;
		}
		catch (Exception)
		{
			return null;
		}
	}
	//---------------------------------------------------------------
		
}
