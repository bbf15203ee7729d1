/*
 * Serializable key-value store whose constructor starts Pairs as an empty, non-null dictionary.
 */
using System.Xml.Serialization;
using System;
using System.Collections.Generic;

[System.Serializable]
public class Settings
{
	public Dictionary <string, System.Object> Pairs;
	public Settings(){
		Pairs = new Dictionary<string, object>();
	}
};
