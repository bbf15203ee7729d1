/*
 * Declares a contract for objects that draw, clean, destroy themselves and expose their
 * GameObject, plus the kinds of drawable object, with None at zero.
 */
using UnityEngine;

public interface DrawLineBase
{
	bool DrawL();
	bool CleanL();
	void destroy();
	GameObject GetGameObject();
}

public enum DrawObjects
{
	None=0,
	Ball,
	Target,
	SmallTarget,
	LeftLine,
	RightLine,
	GravityInc,
	GravityDec,
	Bomb,
	WhiteLine,
	GreenLine,
	YellowLine,
	OrangeLine,
	RedLine,
	TopLine,
	GravityZero,
	RightWind,
	LeftWind,
	X2,
	X3,
	X4
}
