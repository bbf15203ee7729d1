using System;
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

/// <summary>
/// Date save file.
/// </summary>
public class DateSaveFile 
{
	private string fileName;
	private static DateSaveFile m_instance;
	public DateSaveObject SaveObj;
	
	private DateSaveFile()
	{
		fileName = Application.persistentDataPath+"/dailybonus.pen";
	}
	
	/// <summary>
	/// A single shared instance, created on first use.
	/// </summary>
	public static DateSaveFile GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new DateSaveFile();
		}
		return m_instance;
	}

	/// <summary>
	/// Checks the game file.
	/// </summary>
	public void CheckGameFile()
	{
		// Must run before SaveObj is used; until then SaveObj is null.
		if(IsFileExists())
		{
			SaveObj = ReadObj();
		}
		else{
			// On first run today's local date is stored, so a bonus is paid only once the server
			// date is a day or more after it.
			SaveObj = new DateSaveObject(DateTime.Now.Day,DateTime.Now.Month,DateTime.Now.Year);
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
	private DateSaveObject ReadObj()
	{
		BinaryFormatter bFormatter = new BinaryFormatter();
		using (FileStream fs = File.OpenRead(fileName))
			return (DateSaveObject)bFormatter.Deserialize(fs);
	}
	
	
	private bool IsFileExists()
	{
		return File.Exists(fileName);
	}
}
/// <summary>
/// BinaryFormatter matches fields by name, so renaming these fields stops existing dailybonus.pen
/// files from loading.
/// </summary>
[Serializable]
/// <summary>
/// Class of all the save file!
/// </summary>
public class DateSaveObject
{
	public int day;
	public int month;
	public int year;

	public DateSaveObject(int pday,int pmonth,int pyear)
	{
		day = pday;
		month = pmonth;
		year = pyear;
	}
}
