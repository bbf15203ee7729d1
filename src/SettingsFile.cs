using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class SettingsFile 
{
	private string fileName;
	private static SettingsFile m_instance;
	public Settings settings;

	/// <summary>
	/// Settings keys
	/// </summary>
	public static string KEY_DesignPro = "DesignPro";
	/// <summary>
	/// These strings are the stored keys. Changing one leaves the old value unused, and a new false
	/// default is added.
	/// </summary>
	public static string KEY_INFLines = "INFLines";
	public static string KEY_Tutorial_ChallengeSelect = "Tutorial_ChallengeSelect";
	public static string KEY_Tutorial_PlayMeny = "Tutorial_PlayMeny";
	public static string KEY_Tutorial_Editor = "Tutorial_Editor";

	private SettingsFile()
	{
		fileName = Application.persistentDataPath+"/settings.pen";
	}
	
	public static SettingsFile GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new SettingsFile();
		}
		return m_instance;
	}
	
	/// <summary>
	/// Checks the game file.
	/// </summary>
	public void CheckGameFile()
	{
		if(IsFileExists())
		{
			settings = ReadObj();
		}
		else{
			settings = new Settings();
		}
		// Missing keys get false, so older files gain new keys and GetValue always finds these
		// five.
		if(!settings.Pairs.ContainsKey(KEY_INFLines))
		{
			settings.Pairs.Add(KEY_INFLines,false);
		}
		if(!settings.Pairs.ContainsKey(KEY_DesignPro))
		{
			settings.Pairs.Add(KEY_DesignPro,false);
		}
		if(!settings.Pairs.ContainsKey(KEY_Tutorial_ChallengeSelect))
		{
			settings.Pairs.Add(KEY_Tutorial_ChallengeSelect,false);
		}
		if(!settings.Pairs.ContainsKey(KEY_Tutorial_PlayMeny))
		{
			settings.Pairs.Add(KEY_Tutorial_PlayMeny,false);
		}
		if(!settings.Pairs.ContainsKey(KEY_Tutorial_Editor))
		{
			settings.Pairs.Add(KEY_Tutorial_Editor,false);
		}
		// Always saved, so any defaults just added are written to disk.
		SaveGameFile ();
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
		
		bFormatter.Serialize(fs,settings);
		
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
	private Settings ReadObj()
	{
		BinaryFormatter bFormatter = new BinaryFormatter();
		using (FileStream fs = File.OpenRead(fileName))
			return (Settings)bFormatter.Deserialize(fs);
	}
	
	
	private bool IsFileExists()
	{
		return File.Exists(fileName);
	}
	
	/// <summary>
	/// retrives a value for the given key in the settings file.
	/// </summary>
	/// <returns>The of Values.</returns>
	/// <param name="key">Key.</param>
	public T GetValue<T>(string key)
	{
		// CheckGameFile must run first, or settings is null. A missing key throws, and T must
		// match the stored type, which is bool for every default.
		return (T)settings.Pairs[key];
	}
}
