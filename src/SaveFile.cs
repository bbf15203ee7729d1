/*
 * Keeps the player's progress in a lazily created singleton whose SaveObject is binary-serialized
 * to scores1.pen under Unity's persistent data path. CheckGameFile must run before SaveObj is
 * read: it loads the file, or it builds defaults and writes them out. SaveObject holds three
 * parallel per-level lists, and CheckGameFile keeps them at equal length by padding all three
 * together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class SaveFile 
{
	private string fileName;
	private static SaveFile m_instance;
	public SaveObject SaveObj;

	private SaveFile()
	{
		fileName = UnityEngine.Application.persistentDataPath+"/scores1.pen";
	}

	public static SaveFile GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new SaveFile();
		}
		return m_instance;
	}

	/// <summary>
	/// Checks the game file.
	/// </summary>
	/// <param name="ScenesCount">Scenes count.</param>
	public void CheckGameFile(int ScenesCount)
	{
		if(IsFileExists())
		{
			SaveObj = ReadObj();
			// The lists only grow: a file with 40 levels and ScenesCount 60 gets 20 locked,
			// unshared entries and is saved again, while a longer file is left as it is.
			if(SaveObj.Scores.Count < ScenesCount)
			{
				int extra = ScenesCount - SaveObj.Scores.Count;
				for(int i=0;i<extra;i++)
				{
					SaveObj.Scores.Add(LevelScore.locked);
					SaveObj.TwitterShared.Add(false);
					SaveObj.FacebookShared.Add(false);
				}
				SaveGameFile();
			}
		}
		else{
			// A new player starts with every level locked except the first, 100 lines in stock and
			// one of each power-up. ScenesCount must be at least 1 here, or the Scores[0] write
			// throws.
			SaveObj = new SaveObject();
			for(int i=0;i<ScenesCount;i++)
			{
				this.SaveObj.Scores.Add(LevelScore.locked);
				this.SaveObj.TwitterShared.Add(false);
				this.SaveObj.FacebookShared.Add(false);
			}
			this.SaveObj.LineStock = 100;
			this.SaveObj.PowerUpFreeze = 1;
			this.SaveObj.PowerupEnlarge = 1;
			this.SaveObj.PowerUpSlowMotion = 1;

			GetInstance().SaveObj.Scores[0] = LevelScore.none;
			SaveGameFile();
		}
	}
	
	/// <summary>
	/// Saves the gameobj into file.
	/// </summary>
	public void SaveGameFile()
	{
		BinaryFormatter bFormatter = new BinaryFormatter();
		FileStream fs;
		if(File.Exists(fileName))
			fs = File.OpenWrite(fileName);
		else
			fs = File.Create(fileName);
			
		bFormatter.Serialize(fs,SaveObj);

		fs.Close();

	}
	/// <summary>
	/// Deletes the save file.
	/// </summary>
	public void DeleteFile()
	{
		if(File.Exists(fileName))
			File.Delete(fileName);
	}

	/// <summary>
	/// Reads the object.
	/// </summary>
	/// <returns>The object.</returns>
	private SaveObject ReadObj()
	{
		BinaryFormatter bFormatter = new BinaryFormatter();
		// The using block closes the stream even when deserialization throws.
		using (FileStream fs = File.OpenRead(fileName))
			return (SaveObject)bFormatter.Deserialize(fs);
	}


	private bool IsFileExists()
	{
		return File.Exists(fileName);
	}
}

[Serializable]
/// <summary>
/// Class of all the save file!
/// </summary>
public class SaveObject
{
	public List<LevelScore> Scores;
	public List<bool> TwitterShared;
	public List<bool> FacebookShared;

	public int LineStock;
	public int PowerUpSlowMotion;
	public int PowerUpFreeze;
	public int PowerupEnlarge;

	public SaveObject()
	{
		this.Scores = new List<LevelScore>();
		this.TwitterShared =  new List<bool>();
		this.FacebookShared = new List<bool>();
	}
}
