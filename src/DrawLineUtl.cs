/*
 * Draws screen-space icons and HUD shapes as lists of DrawLineDir segments. Each shape scales its
 * offsets from a DrawDescr centre by hl and passes the resulting screen fractions to
 * drawlineDirect, which converts them to world points. The Set* helpers then recolour, rename or
 * retag every segment in a returned list, or turn its colliders into triggers. IsPointInRect and
 * IsPointInRegion test pixel positions against the same fraction-based areas.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class DrawDescr
{
    public float centx;
    public float centy;
    public float hl;

    public DrawDescr() {}
    public DrawDescr Clone()
    {
        // Returns a separate copy, so the caller can change it without touching this one.
        DrawDescr rv = new DrawDescr();
        rv.centx = centx;
        rv.centy = centy;
        rv.hl = hl;
        return rv;
    }

}

public class DrawLineUtl
{
    public DrawLineUtl()
    {
    }

    public DrawLineBase drawlineDirect(float startx, float starty, float endx, float endy, Material mat, PhysicsMaterial2D physMat,bool isBreakable = false, int health = 4)
    {
        // x fractions scale by Screen.width and y fractions by Screen.height, so the same hl spans
        // different lengths on each axis: hl 0.05 on 1920x1080 is 96 pixels across but 54 pixels
        // up.
        Vector3 v1 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * startx, Screen.height * starty, 0));
        Vector3 v2 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * endx, Screen.height * endy, 0));

        // A screen z of 0 yields points at the camera's depth, so z is zeroed to place segments on
        // the z = 0 plane that the ball is also moved to.
        v1.z = 0;
        v2.z = 0;

        return new DrawLineDir(v1, v2, mat, physMat, isBreakable, health);
    }

    // Draw a circle at Radius "radius" and pos "posx", "posy" (all between 0 and 1 for screen fraction), the ball has mass "mass"
    //   Color is mat.
    public GameObject DrawCircle(float posx, float posy, float radius, float mass, Material mat)
    {
        GameObject ball = DrawBall.DrawNewBall(posx, posy, radius, mass, mat);
        return ball; 
    }

    public List<DrawLineBase> DrawReset(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // These are the top, bottom and right sides of a box running from -0.5hl to +1.5hl across
        // and ±1.5hl high.
        rvList.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy + 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy + 1.5f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy - 1.5f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + 1.5f * dd.hl, dd.centy + 1.5f * dd.hl, dd.centx + 1.5f * dd.hl, dd.centy - 1.5f * dd.hl, mat, null, false));

        // The left side covers only the lower half, leaving the upper left open; the next three
        // lines add a shaft from -0.5hl to +hl at centy with a head pointing right.
        rvList.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - 1.5f * dd.hl, dd.centx - 0.5f * dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy, dd.centx + dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawLeftArrow(DrawDescr dd, Material mat)
    {

        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // A shaft across ±hl, with both head strokes meeting at the left end.
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx - dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawRightArrow(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // The same shaft as DrawLeftArrow, but the head strokes meet at the right end.
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx - dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx, dd.centy - dd.hl, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawPause(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // Two vertical bars placed hl/4 either side of the centre, each 2hl tall.
        float wid = dd.hl / 4.0f;
        rvList.Add(drawlineDirect(dd.centx + wid, dd.centy + dd.hl, dd.centx + wid, dd.centy - dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - wid, dd.centy + dd.hl, dd.centx - wid, dd.centy - dd.hl, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawTarget(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // A square with sides 2hl long; IsPointInRegion tests the same square.
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy - dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy + dd.hl, dd.centx - dd.hl, dd.centy - dd.hl, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawLineCounterNumber(int value, DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();

        // The segments come from DrawNumber and are copied into a new list.
        DrawNumber dn = new DrawNumber(value, dd, mat);
        rvList.AddRange(dn.GetLines());

        return rvList;
    }

    public List<DrawLineBase> DrawCounterX(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // With step = 0.75hl the X spans x from centx - 3hl to centx - 2hl and y ±0.75hl; e.g. hl
        // 0.02 gives x from centx - 0.06 to centx - 0.04.
        float step = dd.hl * 0.75f;
        rvList.Add(drawlineDirect(dd.centx - 4 * step, dd.centy + step, dd.centx - 2 * dd.hl, dd.centy - step, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 4 * step, dd.centy - step, dd.centx - 2 * dd.hl, dd.centy + step, mat, null, false));

        return rvList;
    }

    public List<DrawLineBase> DrawLineCounterGUI(DrawDescr dd, Material mat)
    {

        List<DrawLineBase> rvList = new List<DrawLineBase>();

        // One slanted stroke from (centx - 4.25hl, centy - 1.25hl) to (centx - 3.75hl, centy +
        // 1.25hl), left of the X that DrawCounterX draws.
        rvList.Add(drawlineDirect(dd.centx - 17.0f / 4.0f * dd.hl,
                                  dd.centy - 5.0f / 4.0f * dd.hl,
                                  dd.centx - 15.0f / 4.0f * dd.hl,
                                  dd.centy + 5.0f / 4.0f * dd.hl, mat, null, false));
        // The colour is set before the X is added, so only this stroke turns green and the X keeps
        // the white given to non-breakable lines.
        SetLinesColor(rvList, Color.green);
        // DRAW COUNTER "X"
        rvList.AddRange(DrawCounterX(dd, mat));
        return rvList;
    }

    /// <summary>
    /// Returns the same list, so callers can colour and return in one step; only the first
    /// LineRenderer on each object is changed.
    /// </summary>
    public List<DrawLineBase> SetLinesColor(List<DrawLineBase> lines, Color color)
    {
        foreach (DrawLineBase line in lines)
        {
            line.GetGameObject().GetComponents<LineRenderer>()[0].SetColors(color, color);
        }

        return lines;
    }

    public DrawLineBase SetLineColor(DrawLineBase line, Color color)
    {
        line.GetGameObject().GetComponents<LineRenderer>()[0].SetColors(color, color);
        return line;
    }

    /// <summary>
    /// Trigger colliders let the ball pass through and raise OnTriggerEnter2D, which BallColl
    /// checks against the names "Target" and "GTarget" that SetLinesName can give; collision events
    /// such as LineCollAudio's no longer fire for these segments.
    /// </summary>
    public void SetLinesTrigger(List<DrawLineBase> lines)
    {
        foreach (DrawLineBase line in lines)
        {
            line.GetGameObject().GetComponents<EdgeCollider2D>()[0].isTrigger = true;
        }
    }

    public void SetLinesName(List<DrawLineBase> lines, string name)
    {
        foreach (DrawLineBase line in lines)
        {
            line.GetGameObject().name = name;
        }
    }

    public void SetLinesTag(List<DrawLineBase> lines, string tag)
    {
        foreach (DrawLineBase line in lines)
        {
            line.GetGameObject().tag = tag;
        }
    }

    public bool IsPointInRect(Vector3 touch, float startx, float starty, float endx, float endy)
    {

        // touch is in pixels, so the fractions become pixel bounds; the strict comparisons treat a
        // point on the edge as outside, and also any point when a start value exceeds its end
        // value.
        float x1 = Screen.width * startx;
        float y1 = Screen.height * starty;
        float x2 = Screen.width * endx;
        float y2 = Screen.height * endy;

        if (touch.x > x1 && touch.x < x2 && touch.y > y1 && touch.y < y2)
            return true;
        else
            return false;
    }
    public bool IsPointInRegion(Vector3 point, DrawDescr dd)
    {
        // The same square that DrawTarget draws, centre ±hl, converted to pixels with its edges
        // excluded.
        float x1 = Screen.width * (dd.centx - dd.hl);
        float y1 = Screen.height * (dd.centy - dd.hl);
        float x2 = Screen.width * (dd.centx + dd.hl);
        float y2 = Screen.height * (dd.centy + dd.hl);

        if (point.x > x1 && point.x < x2 && point.y > y1 && point.y < y2)
            return true;
        else
            return false;
    }

    public List<DrawLineBase> PowerUpSlowMotion(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();
        // A vertical stroke and a right-pointing triangle with its tip at centx + hl, plus a
        // second bar at centx - 0.5hl, all coloured yellow.
        rvList.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx + dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.5f * dd.hl, dd.centy - dd.hl, dd.centx - 0.5f * dd.hl, dd.centy + dd.hl, mat, null, false));
        return SetLinesColor(rvList, Color.yellow);
    }

    public List<DrawLineBase> PowerUpFreeze(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();

        // Vertical and horizontal (±0.85hl) strokes and two ±0.75hl diagonals make an
        // eight-pointed star, coloured cyan.
        rvList.Add(drawlineDirect(dd.centx, dd.centy-dd.hl, dd.centx, dd.centy+dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx-0.85f*dd.hl, dd.centy, dd.centx+0.85f*dd.hl, dd.centy, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.75f * dd.hl, dd.centy + 0.75f * dd.hl, dd.centx + 0.75f * dd.hl, dd.centy - 0.75f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.75f * dd.hl, dd.centy - 0.75f * dd.hl, dd.centx + 0.75f * dd.hl, dd.centy + 0.75f * dd.hl, mat, null, false));
        return SetLinesColor(rvList, Color.cyan);
    }

    public List<DrawLineBase> PowerUpEnlarge(DrawDescr dd, Material mat)
    {
        List<DrawLineBase> rvList = new List<DrawLineBase>();

        rvList.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx, dd.centy + dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - 0.85f * dd.hl, dd.centy, dd.centx + 0.85f * dd.hl, dd.centy, mat, null, false));

        // Each pair adds a head at one end of the cross: two strokes from the tip reaching 0.35hl
        // sideways and 0.35hl inward, to ±0.65hl.
        rvList.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx + 0.35f * dd.hl, dd.centy - 0.65f *dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx, dd.centy - dd.hl, dd.centx - 0.35f * dd.hl, dd.centy - 0.65f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx + 0.35f * dd.hl, dd.centy + 0.65f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx, dd.centy + dd.hl, dd.centx - 0.35f * dd.hl, dd.centy + 0.65f * dd.hl, mat, null, false));

        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx -  0.65f *dd.hl, dd.centy + 0.35f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx - dd.hl, dd.centy, dd.centx -  0.65f *dd.hl, dd.centy - 0.35f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx +  0.65f *dd.hl, dd.centy + 0.35f * dd.hl, mat, null, false));
        rvList.Add(drawlineDirect(dd.centx + dd.hl, dd.centy, dd.centx +  0.65f *dd.hl, dd.centy - 0.35f * dd.hl, mat, null, false));
        return SetLinesColor(rvList, Color.magenta);
    }


}
