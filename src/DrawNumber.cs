/*
 * Builds the line segments that draw a non-negative integer as digits made of straight strokes.
 * The constructor splits the value into decimal digits, most significant first. It then lays them
 * out left to right from m_dd's centre, asking DrawDigit for each digit's segments and moving the
 * x centre after each one. Every segment comes from DrawLineUtl.drawlineDirect inside a box of
 * half-size hl around the current centre, and GetLines hands back the accumulated list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DrawNumber 
{
	/// <summary>
	/// Segments for every digit in digit order; filled once by the constructor and returned by
	/// GetLines.
	/// </summary>
	List<DrawLineBase> m_lines;
	DrawLineUtl du;
	/// <summary>
	/// Working descriptor whose centx moves right as each digit is placed.
	/// </summary>
	DrawDescr  m_dd;

	public DrawNumber(int value,DrawDescr dd,Material mat)
	{
		// FormDigits applies its centx shifts through m_dd, the Clone() result, not through the dd
		// argument.
		m_dd = dd.Clone();
		du = new DrawLineUtl ();
		m_lines = new  List<DrawLineBase>();
		List<int> digits = GetNumDigits (value);
		FormDigits(digits,m_dd,mat);
	}

	/// <summary>
	/// Returns the internal list itself, so a caller's changes to it alter this object's list.
	/// </summary>
	public List<DrawLineBase> GetLines()
	{
		return m_lines;
	}

	/// <summary>
	/// Each glyph spans centx±hl, so it is 2hl wide, and the 2.5hl step leaves a 0.5hl gap.
	/// Example: with hl 0.02 and centx 0.10, three digits are centred at 0.10, 0.15 and 0.20.
	/// </summary>
	void FormDigits(List<int> digits,DrawDescr dd,Material mat)
	{
		foreach(int val in digits)
		{
			m_lines.AddRange(DrawDigit(val,dd,mat));
			dd.centx += dd.hl * 2.5f;
		}
	}

	/// <summary>
	/// Takes digits off the low end with %10 and /10, then reverses them. Example: 305 yields 5, 0,
	/// 3, reversed to 3, 0, 5. Zero needs its own case because the loop would add nothing; a
	/// negative value also skips the loop and gives an empty list, so nothing is drawn.
	/// </summary>
	List<int> GetNumDigits(int value)
	{
		List<int> lst = new List<int> ();
		if (value == 0)
			lst.Add (0);
		else
			while(value > 0)
			{
				int digit = value % 10;
				lst.Add(digit);
				value /= 10;
			}
		lst.Reverse ();
		return lst;
	}

	/// <summary>
	/// Any value outside 0–9 matches no case and returns null, which AddRange would reject, but
	/// GetNumDigits only produces 0–9.
	/// </summary>
	List<DrawLineBase> DrawDigit(int digit,DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = null;
		switch(digit)
		{
			case 1:
				lst = Draw1(dd,mat);
				break;
			case 2:
				lst = Draw2(dd,mat);
				break;
			case 3:
				lst = Draw3(dd,mat);
				break;
			case 4:
				lst = Draw4(dd,mat);
				break;
			case 5:
				lst = Draw5(dd,mat);
				break;
			case 6:
				lst = Draw6(dd,mat);
				break;
			case 7:
				lst = Draw7(dd,mat);
				break;
			case 8:
				lst = Draw8(dd,mat);
				break;
			case 9:
				lst = Draw9(dd,mat);
				break;
			case 0:
				lst = Draw0(dd,mat);
				break;
		}
		return lst;
	}

	/// <summary>
	/// A single full-height vertical through centx, not on the right edge where the other digits
	/// place their verticals.
	/// </summary>
	List<DrawLineBase> Draw1(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx, dd.centy+dd.hl, dd.centx, dd.centy-dd.hl, mat, null, false, 4)
		};
		return lst;
	}

	/// <summary>
	/// Top, bottom and middle bars, joined by the lower-left and upper-right half-height verticals.
	/// </summary>
	List<DrawLineBase> Draw2(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Three bars closed on the right by both half-height verticals.
	/// </summary>
	List<DrawLineBase> Draw3(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Middle bar, a full-height vertical at centx, and the upper-left half vertical.
	/// </summary>
	List<DrawLineBase> Draw4(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx, dd.centy+dd.hl, dd.centx, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Three bars with the upper-left and lower-right half verticals, the mirror of Draw2.
	/// </summary>
	List<DrawLineBase> Draw5(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Draw5's strokes plus the lower-left half vertical.
	/// </summary>
	List<DrawLineBase> Draw6(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Top bar and a full-height right vertical.
	/// </summary>
	List<DrawLineBase> Draw7(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx + dd.hl , dd.centy+dd.hl, dd.centx + dd.hl, dd.centy-dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			
		};
		return lst;
	}

	/// <summary>
	/// All three bars and all four half-height verticals, seven strokes.
	/// </summary>
	List<DrawLineBase> Draw8(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Three bars, both right halves and the upper-left half.
	/// </summary>
	List<DrawLineBase> Draw9(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}

	/// <summary>
	/// Top and bottom bars with all four half verticals and no middle bar, so each side is drawn as
	/// two halves.
	/// </summary>
	List<DrawLineBase> Draw0(DrawDescr dd,Material mat)
	{
		List<DrawLineBase> lst = new List<DrawLineBase>{
			du.drawlineDirect(dd.centx - dd.hl, dd.centy+dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy-dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx - dd.hl, dd.centy + 0 , mat, null, false, 4),
			du.drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + 0 , mat, null, false, 4),
		};
		return lst;
	}
}
