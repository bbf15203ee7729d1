using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

/// <summary>
/// Level file.
/// </summary>
public class LevelFile 
{
	/// <summary>
	/// Reads the level file.
	/// </summary>
	/// <param name="fileName">File name.</param>
	public static Level ReadLevelFile(string fileName)
	{
		// Returns null when the file does not exist, so callers must check for it.
		Level obj = null;
		if(File.Exists(fileName))
		{
			BinaryFormatter bFormatter = new BinaryFormatter();
			// A file that cannot be read as a Level throws here.
			using (FileStream fs = File.OpenRead(fileName))
				obj = (Level)bFormatter.Deserialize(fs);
		}
		return obj;
	}
	
	/// <summary>
	/// Saves the level file.
	/// </summary>
	/// <param name="fileName">File name.</param>
	/// <param name="obj">Object.</param>
	public static void SaveLevelFile(string fileName,Level obj)
	{
		// Creates the file if it is missing; otherwise the existing file is opened for writing.
		BinaryFormatter bFormatter = new BinaryFormatter();
		FileStream fs;
		if(File.Exists(fileName))
			fs = File.OpenWrite(fileName);
		else
			fs = File.Create(fileName);
		
		bFormatter.Serialize(fs,obj);
		
		fs.Close();
		
	}
}
