/*
 * Plays a level described by a Level object instead of hard-coded coordinates. Run builds the
 * scene in the same order as the built-in levels: Init, drawing, Ready. It draws only the line
 * along y = 0.9 itself and takes everything else from the level's item list, the side lines
 * included. The green limit and starting line health also come from the Level.
 */
using UnityEngine;

/*exactly like PlayScene, minus the button init*/
public class PlayChallenge : PlayScene
{
    /// <summary>
    /// Supplied once by the constructor and read on every Run, so running again draws the same
    /// items.
    /// </summary>
    private Level myLevel;

    public PlayChallenge(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange, Level p_level) : base(p_Mat, p_physMat, p_SceneChange)
    {
        myLevel = p_level;
    }

    void DrawLevel()
    {

        // Items are drawn in list order. A second Ball item replaces the ball reference. Every
        // Target or SmallTarget is drawn, and targetDescr keeps the last one. An item type with no
        // case here draws nothing.
        foreach(DrawItem item in myLevel.DrawItemsList)
        {
            switch (item.type)
            {
                case DrawObjects.Ball:
                    ball = du.DrawCircle(item.dd.centx, item.dd.centy, 0.01f, 0.5f, Mat);
                    break;
                case DrawObjects.Bomb:
                    Items b = new Bomb(item.dd, Mat);
                    SceneItems.Add(b);
                    break;
                case DrawObjects.GravityDec:
                    Items gd = new GravityDec(item.dd, Mat);
                    SceneItems.Add(gd);
                    break;
                case DrawObjects.GravityInc:
                    Items gi = new GravityInc(item.dd, Mat);
                    SceneItems.Add(gi);
                    break;
                case DrawObjects.GravityZero:
                    Items gz = new GravityZero(item.dd, Mat);
                    SceneItems.Add(gz);
                    break;
                case DrawObjects.RightWind:
                    Items rw = new RightWind(item.dd, Mat);
                    SceneItems.Add(rw);
                    break;
                case DrawObjects.LeftWind:
                    Items lw = new LeftWind(item.dd, Mat);
                    SceneItems.Add(lw);
                    break;
                case DrawObjects.LeftLine:
                    // Side lines ignore the item's coordinates and always span y 0.1 to 0.9 at x 0
                    // or x 1. Only the breakable flag and health come from the item.
                    lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat, item.IsBreakable, item.Health));
                    break;
                case DrawObjects.RightLine:
                    lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat, item.IsBreakable, item.Health));
                    break;
                case DrawObjects.Target:
                case DrawObjects.SmallTarget:
                    DrawTarget(item.dd);
                    targetDescr = item.dd;
                    break;
                case DrawObjects.WhiteLine:
                case DrawObjects.GreenLine:
                case DrawObjects.YellowLine:
                case DrawObjects.OrangeLine:
                case DrawObjects.RedLine:
                    // Only the five line colors use the item's own start and end points.
                    lines.Add(du.drawlineDirect(item.startX, item.startY, item.endX, item.endY, Mat, physMat, item.IsBreakable, item.Health));
                    break;
                
                
            }
        }
    }

    public override void Run(object obj = null)
    {
        Init();

        // The starting line health is taken from the level before any line is drawn.
        lineHealth = myLevel.LineHealth;

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));

        DrawLevel();

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return myLevel.GreenLimit;
    }
}
