/*
 * Serializable description of one drawn element; new items start as DrawObjects.None with a fresh
 * DrawDescr.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawItem 
{
	public DrawObjects type;
	public DrawDescr dd;
	public float startX,startY,endX,endY;
	public bool IsBreakable;
	public int Health;
	public int ExtraInt;

	public DrawItem()
	{
		type = DrawObjects.None;
		dd = new DrawDescr();
	}
}
