/*
 * Defines sixty built-in levels, S1 to S60, each a PlayScene that GameManager.CreateScene picks by
 * the same number. Every Run follows one order: Init; the three frame lines along y = 0.9 and
 * along x = 0 and x = 1 from y 0.1 to 0.9; the level's own lines, then its items, the ball, the
 * target; and finally Ready. All coordinates lie between 0 and 1, and no segment is added along y
 * = 0.1. Below, "above" and "below" mean larger and smaller y. Two extra line arguments carry the
 * breakable flag and health, in the slots PlayChallenge fills from IsBreakable and Health.
 * GetGreenLimit returns 1, 2 or 3.
 */
using UnityEngine;
/// <summary>
/// Only the frame, with the ball at (0.5, 0.7) and the target at (0.8, 0.6), 0.3 to its right and
/// 0.1 below it. Green limit 1.
/// </summary>
public class S1 : PlayScene
{
    public S1(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat,p_physMat,p_SceneChange)
    {
        // SceneID matches the case number that builds this class in GameManager.CreateScene, and
        // the same holds for every class here.
        SceneID = 1;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));
        // Every level passes 0.01 and 0.5 as the third and fourth DrawCircle arguments, so only
        // the ball's position changes from level to level.
        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.6f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}
/// <summary>
/// Adds one wall at x = 0.7 from y 0.2 to 0.5. The target at (0.8, 0.6) is right of the wall, with
/// its centre 0.1 above the wall's top. Green limit 1.
/// </summary>
public class S2 : PlayScene
{
    public S2(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {

        SceneID = 2;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.7f, 0.2f, 0.7f, 0.5f, Mat, physMat));

        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.6f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A single ledge at y = 0.45 from x 0.6 to 0.8 lies over the target at (0.8, 0.15). The target's
/// centre lines up with the ledge's right end. Green limit 1.
/// </summary>
public class S3: PlayScene
{
    public S3(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {

        SceneID = 3;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.45f, 0.8f, 0.45f, Mat, physMat));

        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.15f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }

    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Two walls at x = 0.4 and x = 0.7, both from y 0.2 to 0.5, stand between the ball at x = 0.2 and
/// the target at (0.85, 0.4). The target is below the walls' tops. Green limit 2, the first level
/// above 1.
/// </summary>
public class S4 : PlayScene
{
    public S4(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {

        SceneID = 4;
    }
    public override void Run(object obj = null)
    {
        Init();


        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.4f, 0.2f, 0.4f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.2f, 0.7f, 0.5f, Mat, physMat));

        ball = du.DrawCircle(0.2f, 0.7f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.4f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The ball starts at (0.7, 0.75), and its x lies within a ledge at y = 0.5 that spans x 0.6 to
/// 0.9. The target is on the far left at (0.2, 0.3). Green limit 1.
/// </summary>
public class S5 : PlayScene
{
    public S5(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 5;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.5f, 0.9f, 0.5f, Mat, physMat));

        ball = du.DrawCircle(0.7f, 0.75f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.2f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// One wall at x = 0.7 from y 0.3 to 0.6. The target at (0.85, 0.65) is right of it, with its
/// centre 0.05 above the wall's top, and the ball starts at (0.2, 0.8). Green limit 1.
/// </summary>
public class S6 : PlayScene
{
    public S6(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 6;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.7f, 0.3f, 0.7f, 0.6f, Mat, physMat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.65f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A shelf at y = 0.35 (x 0.55 to 0.9) and a wall at x = 0.55 (y 0.1 to 0.35) meet at (0.55, 0.35)
/// and form an L over the target at (0.75, 0.2). A 0.1 gap is left between the shelf's end and the
/// side line at x = 1. Green limit 2.
/// </summary>
public class S7 : PlayScene
{
    public S7(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 7;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.55f, 0.35f, 0.9f, 0.35f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.1f, 0.55f, 0.35f, Mat, physMat));

        ball = du.DrawCircle(0.3f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two staggered segments, each dropping 0.04 from left to right: (0.3, 0.62) to (0.55, 0.58), and
/// (0.6, 0.42) to (0.82, 0.38). The ball starts at (0.15, 0.8) and the target is far right at
/// (0.88, 0.2). Green limit 2.
/// </summary>
public class S8 : PlayScene
{
    public S8(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 8;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.62f, 0.55f, 0.58f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.42f, 0.82f, 0.38f, Mat, physMat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.88f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The box posts at x 0.38 and 0.62 place the target at x = 0.5, exactly between them. The lid is
/// the only line in this level drawn with the breakable flag. Green limit 1.
/// </summary>
public class S9 : PlayScene
{
    public S9(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 9;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        // Two posts and a breakable lid (health 1) form a box around the target.
        lines.Add(du.drawlineDirect(0.38f, 0.12f, 0.38f, 0.32f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.62f, 0.12f, 0.62f, 0.32f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.38f, 0.32f, 0.62f, 0.32f, Mat, physMat, true, 1));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A wall at x = 0.5 from y 0.1 to 0.65 splits the field. The ball starts on the left at (0.25,
/// 0.8), and the target is on the right at (0.75, 0.25), under a ledge at y = 0.45 (x 0.6 to 0.85).
/// Green limit 2.
/// </summary>
public class S10 : PlayScene
{
    public S10(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 10;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.65f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.45f, 0.85f, 0.45f, Mat, physMat));

        ball = du.DrawCircle(0.25f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.25f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The ball at (0.85, 0.8) is over a segment rising from (0.7, 0.6) to (0.95, 0.7), which is at y
/// 0.66 for that x. The target at (0.3, 0.45) is 0.07 above a ledge at y = 0.38 (x 0.2 to 0.4).
/// Green limit 1.
/// </summary>
public class S11 : PlayScene
{
    public S11(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 11;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.7f, 0.6f, 0.95f, 0.7f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.2f, 0.38f, 0.4f, 0.38f, Mat, physMat));

        ball = du.DrawCircle(0.85f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.3f;
        targetDescr.centy = 0.45f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Two segments meet at (0.5, 0.65) and form a peak over posts at x 0.35 and 0.65 (y 0.1 to 0.35).
/// The target at (0.5, 0.3) is between the posts, directly under the peak. Green limit 1.
/// </summary>
public class S12 : PlayScene
{
    public S12(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 12;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.5f, 0.5f, 0.65f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.5f, 0.65f, 0.7f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.35f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.35f, Mat, physMat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A breakable line with health 1 at y = 0.6 spans x 0.15 to 0.45, under the ball at x = 0.3. A
/// wall at x = 0.55 (y 0.1 to 0.4) separates that area from the target at (0.75, 0.35). Green limit
/// 1.
/// </summary>
public class S13 : PlayScene
{
    public S13(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 13;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.15f, 0.6f, 0.45f, 0.6f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.55f, 0.1f, 0.55f, 0.4f, Mat, physMat));

        ball = du.DrawCircle(0.3f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.35f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A long segment from (0.3, 0.55) to (0.9, 0.65) lies under the ball at (0.7, 0.8); at x = 0.7 it
/// is at about y 0.617. The target at (0.85, 0.4) is between that segment and a ledge at y = 0.3 (x
/// 0.7 to 0.95). Green limit 1.
/// </summary>
public class S14 : PlayScene
{
    public S14(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 14;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.55f, 0.9f, 0.65f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.3f, 0.95f, 0.3f, Mat, physMat));

        ball = du.DrawCircle(0.7f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.4f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A wall at x = 0.25 and a breakable lid of health 1 along y = 0.5, running from the x = 0 line,
/// bound the left corner on three sides together with that line. The target at (0.12, 0.3) is
/// inside. This is the first level to set the target's hl to 0.04 instead of 0.05. Green limit 2.
/// </summary>
public class S15 : PlayScene
{
    public S15(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 15;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.25f, 0.1f, 0.25f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.5f, 0.25f, 0.5f, Mat, physMat, true, 1));

        ball = du.DrawCircle(0.75f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.12f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Posts at x 0.4 and 0.7 rise to y 0.5, with two breakable lids of health 1 at y 0.5 and y 0.35.
/// The target at (0.55, 0.2) is under both lids, halfway between the posts. Green limit 2.
/// </summary>
public class S16 : PlayScene
{
    public S16(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 16;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.4f, 0.1f, 0.4f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.4f, 0.5f, 0.7f, 0.5f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.4f, 0.35f, 0.7f, 0.35f, Mat, physMat, true, 1));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.55f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two slopes form a V: one falls from (0.05, 0.6) to (0.45, 0.4), and the other rises from (0.55,
/// 0.4) to (0.95, 0.6), leaving a 0.1 gap between them. The target at (0.8, 0.3) is under the right
/// slope, which is at y 0.525 for that x. Green limit 1.
/// </summary>
public class S17 : PlayScene
{
    public S17(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 17;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.05f, 0.6f, 0.45f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.4f, 0.95f, 0.6f, Mat, physMat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Two wall pieces on x = 0.5, one from y 0.1 to 0.45 and one from 0.6 to 0.85, leave a 0.15 gap.
/// The ball starts right of them at (0.85, 0.8). The target is left of them at (0.2, 0.5), its
/// centre height inside the gap's range. Green limit 1.
/// </summary>
public class S18 : PlayScene
{
    public S18(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 18;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.5f, 0.6f, 0.5f, 0.85f, Mat, physMat));

        ball = du.DrawCircle(0.85f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.2f;
        targetDescr.centy = 0.5f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Walls at x 0.6 and 0.72 (y 0.1 to 0.5) form a channel 0.12 wide, and the target's x of 0.66 is
/// its centre. A segment from (0.74, 0.55) to (0.95, 0.72) lies to the right, above the channel's
/// top. Green limit 2.
/// </summary>
public class S19 : PlayScene
{
    public S19(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 19;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.1f, 0.6f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.72f, 0.1f, 0.72f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.74f, 0.55f, 0.95f, 0.72f, Mat, physMat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.66f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Three walls stand at x 0.3, 0.5 and 0.7. The middle one reaches y 0.55 and the outer two reach y
/// 0.4. The ball starts left of all three at x = 0.12, and the target at (0.85, 0.2) is right of
/// them. Green limit 2.
/// </summary>
public class S20 : PlayScene
{
    public S20(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 20;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.4f, Mat, physMat));

        ball = du.DrawCircle(0.12f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A ledge at y = 0.6 (x 0.2 to 0.4) is under the ball at x = 0.3. Lower down, posts at x 0.35 and
/// 0.65 and a breakable lid of health 1 at y 0.42 box in the target at (0.5, 0.25), halfway between
/// the posts. Green limit 1.
/// </summary>
public class S21 : PlayScene
{
    public S21(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 21;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.2f, 0.6f, 0.4f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.42f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.42f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.35f, 0.42f, 0.65f, 0.42f, Mat, physMat, true, 1));

        ball = du.DrawCircle(0.3f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.25f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Three segments: a flat one at y 0.65 from x 0.1 to 0.7, under the ball at (0.4, 0.8); one rising
/// from (0.3, 0.38) to the right side line at (1, 0.55); and one falling from the left side line at
/// (0, 0.32) to (0.6, 0.2). The target is at (0.8, 0.18). This is the first level with green limit
/// 3.
/// </summary>
public class S22 : PlayScene
{
    public S22(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 22;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.1f, 0.65f, 0.7f, 0.65f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.38f, 1f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.32f, 0.6f, 0.2f, Mat, physMat));

        ball = du.DrawCircle(0.4f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.18f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// Walls at x 0.45 and 0.6, with a floor at y 0.2 between them, make a cup that is open on top; the
/// target's x of 0.525 is the cup's centre. A roof at y 0.62 from x 0.35 to 0.75 covers the cup's
/// opening. Green limit 2.
/// </summary>
public class S23 : PlayScene
{
    public S23(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 23;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.45f, 0.2f, 0.45f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.2f, 0.6f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.45f, 0.2f, 0.6f, 0.2f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.35f, 0.62f, 0.75f, 0.62f, Mat, physMat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.525f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A wall at x = 0.6 from y 0.1 to 0.7 and a shelf from (0.6, 0.45) to the right side line at (1,
/// 0.48). A breakable line of health 2 at y 0.65 runs from x 0.6 to 0.95, stopping 0.05 short of x
/// = 1. The target at (0.78, 0.53) is between the shelf and the breakable line. Green limit 2.
/// </summary>
public class S24 : PlayScene
{
    public S24(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 24;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.1f, 0.6f, 0.7f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.45f, 1f, 0.48f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.65f, 0.95f, 0.65f, Mat, physMat, true, 2));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.78f;
        targetDescr.centy = 0.53f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A wall at x 0.65 (y 0.1 to 0.35) stands on the target's side, left of the target at (0.8, 0.3).
/// The ball starts at (0.2, 0.8). Green limit 1.
/// </summary>
public class S25 : PlayScene
{
    public S25(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 25;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        // A bomb sits on the direct path from the ball to the target.
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.35f, Mat, physMat));
        // Each item is built from its own new DrawDescr and added to SceneItems, and every item in
        // these levels uses hl 0.03. The target instead reuses the inherited targetDescr, whose
        // fields are all assigned again on every Run.
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.5f; d1.centy = 0.45f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Walls at x 0.5 (up to y 0.5) and x 0.7 (up to y 0.4) separate the ball at (0.15, 0.8) from the
/// target at (0.85, 0.35). A GravityDec item at (0.3, 0.62) lies between the ball's start and the
/// first wall. Green limit 2.
/// </summary>
public class S26 : PlayScene
{
    public S26(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 26;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.4f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.62f; d1.hl = 0.03f; SceneItems.Add(new GravityDec(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.35f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A wall at x 0.5 rises to y 0.55, and a ledge at y 0.4 (x 0.7 to 0.95) lies over the target at
/// (0.85, 0.25). A RightWind item at (0.3, 0.64) is on the ball's side of the wall. Green limit 3.
/// </summary>
public class S27 : PlayScene
{
    public S27(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 27;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.4f, 0.95f, 0.4f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.64f; d1.hl = 0.03f; SceneItems.Add(new RightWind(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.25f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// The ball starts on the right at (0.85, 0.8). The target is on the left at (0.2, 0.45), 0.1 above
/// a ledge at y 0.35 (x 0.05 to 0.35). A wall at x 0.6 up to y 0.55 and a GravityInc item at (0.45,
/// 0.65) lie between them. Green limit 2.
/// </summary>
public class S28 : PlayScene
{
    public S28(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 28;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.1f, 0.6f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.05f, 0.35f, 0.35f, 0.35f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.45f; d1.centy = 0.65f; d1.hl = 0.03f; SceneItems.Add(new GravityInc(d1, Mat));

        ball = du.DrawCircle(0.85f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.2f;
        targetDescr.centy = 0.45f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two segments slope down toward x 0.5 and stop 0.08 apart at y 0.38, leaving a gap from x 0.46 to
/// 0.54 straight over the target at (0.5, 0.22). Bombs at x 0.25 and 0.75, both at y 0.3, sit
/// symmetrically about that gap. Green limit 1.
/// </summary>
public class S29 : PlayScene
{
    public S29(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 29;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.5f, 0.46f, 0.38f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.54f, 0.38f, 0.7f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.25f; d1.centy = 0.3f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.75f; d2.centy = 0.3f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.15f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.22f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Walls at x 0.35 (to y 0.4) and x 0.65 (to y 0.45), with a LeftWind item at (0.5, 0.5) halfway
/// between them. The target at (0.8, 0.3) is past the second wall. Green limit 2.
/// </summary>
public class S30 : PlayScene
{
    public S30(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 30;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.45f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.5f; d1.centy = 0.5f; d1.hl = 0.03f; SceneItems.Add(new LeftWind(d1, Mat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The GravityZero item at (0.2, 0.6) has the same x as the ball's start at (0.2, 0.8). A short
/// wall on x 0.5 rises only to y 0.28. The target at (0.75, 0.35) is under a segment from (0.6,
/// 0.5) to (0.9, 0.55). Green limit 1.
/// </summary>
public class S31 : PlayScene
{
    public S31(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 31;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        // The ball falls into a GravityZero item and then drifts in a straight line.
        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.28f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.5f, 0.9f, 0.55f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.2f; d1.centy = 0.6f; d1.hl = 0.03f; SceneItems.Add(new GravityZero(d1, Mat));

        ball = du.DrawCircle(0.2f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.35f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A breakable line of health 1 at y 0.62 (x 0.18 to 0.42) is under the ball at x 0.3, and a bomb
/// at (0.3, 0.35) shares that x lower down. A wall at x 0.6 (y 0.2 to 0.5) stands before the target
/// at (0.8, 0.45). Green limit 2.
/// </summary>
public class S32 : PlayScene
{
    public S32(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 32;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.18f, 0.62f, 0.42f, 0.62f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.6f, 0.2f, 0.6f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.35f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.3f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.45f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The ball is on the right at (0.85, 0.82) and the target on the left at (0.15, 0.62), 0.12 above
/// a ledge at y 0.5. The wall at x 0.4 reaches y 0.58, just below the target's centre height, and a
/// GravityDec item is at (0.62, 0.66). Green limit 2.
/// </summary>
public class S33 : PlayScene
{
    public S33(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 33;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.4f, 0.1f, 0.4f, 0.58f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.05f, 0.5f, 0.3f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.62f; d1.centy = 0.66f; d1.hl = 0.03f; SceneItems.Add(new GravityDec(d1, Mat));

        ball = du.DrawCircle(0.85f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.15f;
        targetDescr.centy = 0.62f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A ledge running from the left side line at y 0.4 to x 0.35 lies over the target at (0.18, 0.22).
/// The ball starts at (0.45, 0.8), with a LeftWind at (0.62, 0.48) and a wall at x 0.55 up to y 0.3
/// on its right. Green limit 1.
/// </summary>
public class S34 : PlayScene
{
    public S34(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 34;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0f, 0.4f, 0.35f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.1f, 0.55f, 0.3f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.62f; d1.centy = 0.48f; d1.hl = 0.03f; SceneItems.Add(new LeftWind(d1, Mat));

        ball = du.DrawCircle(0.45f, 0.8f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.18f;
        targetDescr.centy = 0.22f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Bombs at (0.35, 0.45) and (0.55, 0.32) lie between the ball at (0.15, 0.82) and a wall at x 0.75
/// up to y 0.35. The target at (0.85, 0.2) is behind that wall, and a ledge at y 0.6 spans x 0.3 to
/// 0.45. Green limit 2.
/// </summary>
public class S35 : PlayScene
{
    public S35(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 35;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.75f, 0.1f, 0.75f, 0.35f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.6f, 0.45f, 0.6f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.35f; d1.centy = 0.45f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.55f; d2.centy = 0.32f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Posts at x 0.52 and 0.82 and a breakable lid of health 1 at y 0.4 enclose both the target at
/// (0.72, 0.22) and a bomb at (0.6, 0.22) at the same height. The GravityInc item shares the ball's
/// x of 0.2, and a short slope runs from (0.3, 0.55) to (0.45, 0.5). Green limit 1.
/// </summary>
public class S36 : PlayScene
{
    public S36(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 36;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.52f, 0.1f, 0.52f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.82f, 0.1f, 0.82f, 0.4f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.52f, 0.4f, 0.82f, 0.4f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.3f, 0.55f, 0.45f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.2f; d1.centy = 0.65f; d1.hl = 0.03f; SceneItems.Add(new GravityInc(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.6f; d2.centy = 0.22f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.2f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.72f;
        targetDescr.centy = 0.22f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Three walls at x 0.3, 0.5 and 0.7 reach y 0.62, 0.5 and 0.62, and a bomb at (0.5, 0.7) sits
/// above the middle one. The target at (0.9, 0.72) is higher than every wall top, across from the
/// ball at (0.1, 0.85). Green limit 2.
/// </summary>
public class S37 : PlayScene
{
    public S37(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 37;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.62f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.62f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.5f; d1.centy = 0.7f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.1f, 0.85f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.9f;
        targetDescr.centy = 0.72f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Lines at y 0.64 (x 0.3 to 0.62) and y 0.24 (x 0.42 to 0.68). The ball starts over the upper
/// line, and the target at (0.55, 0.3) is 0.06 above the lower one. A bomb at (0.55, 0.48) shares
/// the target's x between the two lines, and a RightWind is at (0.12, 0.4). Green limit 2.
/// </summary>
public class S38 : PlayScene
{
    public S38(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 38;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.64f, 0.62f, 0.64f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.42f, 0.24f, 0.68f, 0.24f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.55f; d1.centy = 0.48f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.12f; d2.centy = 0.4f; d2.hl = 0.03f; SceneItems.Add(new RightWind(d2, Mat));

        ball = du.DrawCircle(0.45f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.55f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The wall on x 0.35 runs from y 0.4 to 0.85, leaving the space beneath it open down to y 0.1.
/// Walls at x 0.6 (to 0.35) and x 0.75 (to 0.45) are lower. The GravityZero shares the ball's x of
/// 0.15, and the target is at (0.85, 0.7). Green limit 3.
/// </summary>
public class S39 : PlayScene
{
    public S39(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 39;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.35f, 0.4f, 0.35f, 0.85f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.1f, 0.6f, 0.35f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.75f, 0.1f, 0.75f, 0.45f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.15f; d1.centy = 0.62f; d1.hl = 0.03f; SceneItems.Add(new GravityZero(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.7f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// Two breakable lines of health 1, at y 0.68 and 0.52 (x 0.15 to 0.45), are stacked under the ball
/// at x 0.3, with a bomb at (0.3, 0.3) on that x beneath them. A wall at x 0.62 up to 0.35 and a
/// ledge at y 0.32 (x 0.7 to 0.95) surround the target at (0.82, 0.2). Green limit 1.
/// </summary>
public class S40 : PlayScene
{
    public S40(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 40;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.15f, 0.68f, 0.45f, 0.68f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.15f, 0.52f, 0.45f, 0.52f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.62f, 0.1f, 0.62f, 0.35f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.32f, 0.95f, 0.32f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.3f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.3f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.82f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Two equal walls at x 0.5 and 0.7 reach y 0.5. A GravityDec at (0.25, 0.7) and a RightWind at
/// (0.36, 0.63) lie between the ball at (0.1, 0.82) and the walls. The target at (0.9, 0.45) is
/// past both walls. Green limit 2.
/// </summary>
public class S41 : PlayScene
{
    public S41(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 41;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.25f; d1.centy = 0.7f; d1.hl = 0.03f; SceneItems.Add(new GravityDec(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.36f; d2.centy = 0.63f; d2.hl = 0.03f; SceneItems.Add(new RightWind(d2, Mat));

        ball = du.DrawCircle(0.1f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.9f;
        targetDescr.centy = 0.45f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A long segment from (0.25, 0.55) to the right side line at (1, 0.6) lies under the ball at (0.9,
/// 0.82). The target at (0.1, 0.15) is left of a wall at x 0.25 (y 0.1 to 0.3), with a bomb at
/// (0.15, 0.4) on the same side. This is the first target with hl 0.03. Green limit 3.
/// </summary>
public class S42 : PlayScene
{
    public S42(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 42;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.25f, 0.55f, 1f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.25f, 0.1f, 0.25f, 0.3f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.15f; d1.centy = 0.4f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.9f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.1f;
        targetDescr.centy = 0.15f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// A box with a floor at y 0.2, walls at x 0.6 and 0.9, and a breakable lid of health 1 at y 0.5
/// holds the target at (0.75, 0.3). Its left wall covers only y 0.35 to 0.5, leaving an opening
/// from 0.2 to 0.35; a bomb at (0.5, 0.25) sits level with that opening, outside the box. A
/// GravityInc is at (0.4, 0.6). Green limit 1.
/// </summary>
public class S43 : PlayScene
{
    public S43(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 43;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.6f, 0.2f, 0.9f, 0.2f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.9f, 0.2f, 0.9f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.35f, 0.6f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.6f, 0.5f, 0.9f, 0.5f, Mat, physMat, true, 1));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.4f; d1.centy = 0.6f; d1.hl = 0.03f; SceneItems.Add(new GravityInc(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.5f; d2.centy = 0.25f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.2f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.75f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// A wall on x 0.5 runs from y 0.3 to 0.75. The GravityZero at (0.8, 0.65) and a bomb at (0.8, 0.3)
/// share the ball's x of 0.8, while the target is on the other side of the wall at (0.2, 0.5).
/// Green limit 3.
/// </summary>
public class S44 : PlayScene
{
    public S44(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 44;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.3f, 0.5f, 0.75f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.8f; d1.centy = 0.65f; d1.hl = 0.03f; SceneItems.Add(new GravityZero(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.8f; d2.centy = 0.3f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.8f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.2f;
        targetDescr.centy = 0.5f;
        targetDescr.hl = 0.04f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// Walls at x 0.45 (to y 0.55) and x 0.7 (to y 0.5), with a LeftWind at (0.6, 0.65) between them. A
/// bomb at (0.85, 0.4) is directly under the target at (0.85, 0.6). The ball is at (0.2, 0.82).
/// Green limit 1.
/// </summary>
public class S45 : PlayScene
{
    public S45(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 45;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.45f, 0.1f, 0.45f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.6f; d1.centy = 0.65f; d1.hl = 0.03f; SceneItems.Add(new LeftWind(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.85f; d2.centy = 0.4f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.2f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.6f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Walls on x 0.3 and x 0.7 run from y 0.85 down to 0.55 and 0.45, while the wall on x 0.5 rises
/// from y 0.1 to 0.3. The target is at (0.9, 0.15) in the lower right, with a bomb near it at
/// (0.85, 0.35). Green limit 2.
/// </summary>
public class S46 : PlayScene
{
    public S46(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 46;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.55f, 0.3f, 0.85f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.5f, 0.1f, 0.5f, 0.3f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.7f, 0.45f, 0.7f, 0.85f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.85f; d1.centy = 0.35f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.1f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.9f;
        targetDescr.centy = 0.15f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Walls at x 0.45 and 0.58 (y 0.1 to 0.3) form a channel whose centre, 0.515, is the target's x. A
/// roof at y 0.45 from x 0.4 to 0.63 reaches past the channel on both sides. A RightWind is at
/// (0.2, 0.38). Green limit 1.
/// </summary>
public class S47 : PlayScene
{
    public S47(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 47;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.45f, 0.1f, 0.45f, 0.3f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.58f, 0.1f, 0.58f, 0.3f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.4f, 0.45f, 0.63f, 0.45f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.2f; d1.centy = 0.38f; d1.hl = 0.03f; SceneItems.Add(new RightWind(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.515f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 1;
    }
}

/// <summary>
/// Walls at x 0.3 (to y 0.5) and x 0.7 (to y 0.6). The GravityDec at (0.3, 0.72) is straight over
/// the first wall's top, and bombs at (0.55, 0.8) and (0.55, 0.55) share one x. The target at
/// (0.85, 0.68) is right of the second wall and above its top. Green limit 2.
/// </summary>
public class S48 : PlayScene
{
    public S48(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 48;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.7f, 0.1f, 0.7f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.5f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.72f; d1.hl = 0.03f; SceneItems.Add(new GravityDec(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.55f; d2.centy = 0.8f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));
        DrawDescr d3 = new DrawDescr(); d3.centx = 0.55f; d3.centy = 0.55f; d3.hl = 0.03f; SceneItems.Add(new Bomb(d3, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.85f;
        targetDescr.centy = 0.68f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A box like the one in S43, but with the opening at the top of the left side: floor y 0.15, walls
/// at x 0.65 and 0.95, and a left wall only from y 0.15 to 0.3. The lid at y 0.45 has health 2. The
/// bomb at (0.5, 0.35) is level with the opening, and the target at (0.8, 0.3) is inside. Green
/// limit 2.
/// </summary>
public class S49 : PlayScene
{
    public S49(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 49;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.65f, 0.15f, 0.95f, 0.15f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.95f, 0.15f, 0.95f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.15f, 0.65f, 0.3f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.45f, 0.95f, 0.45f, Mat, physMat, true, 2));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.5f; d1.centy = 0.35f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.3f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A wall at x 0.35 and a ledge at y 0.45 meet at (0.35, 0.45) and form a roof over the target at
/// (0.22, 0.25). The GravityZero at (0.5, 0.65) and the bomb at (0.5, 0.25) share the ball's x of
/// 0.5, and the bomb is at the target's height. Green limit 2.
/// </summary>
public class S50 : PlayScene
{
    public S50(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 50;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.1f, 0.45f, 0.35f, 0.45f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.5f; d1.centy = 0.65f; d1.hl = 0.03f; SceneItems.Add(new GravityZero(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.5f; d2.centy = 0.25f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.5f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.22f;
        targetDescr.centy = 0.25f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two breakable lines, both health 2: one from (0.5, 0.62) to (0.95, 0.72), under the ball at
/// (0.85, 0.82), and one from (0.1, 0.45) to (0.55, 0.38). The target at (0.3, 0.2) is left of a
/// wall at x 0.45 up to 0.3, with a bomb at (0.7, 0.3) on the wall's other side. Green limit 2.
/// </summary>
public class S51 : PlayScene
{
    public S51(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 51;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.62f, 0.95f, 0.72f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.1f, 0.45f, 0.55f, 0.38f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.45f, 0.1f, 0.45f, 0.3f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.7f; d1.centy = 0.3f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.85f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.3f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// A wall at x 0.8 up to y 0.3 and a ledge from x 0.8 to the right side line at y 0.42 leave an
/// opening from y 0.3 to 0.42 into the pocket holding the target at (0.9, 0.2). A bomb at (0.65,
/// 0.34) sits at the height of that opening. Green limit 2.
/// </summary>
public class S52 : PlayScene
{
    public S52(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 52;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.8f, 0.1f, 0.8f, 0.3f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.8f, 0.42f, 1f, 0.42f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.65f; d1.centy = 0.34f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.9f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The two-lid box of S16 at other coordinates: posts at x 0.35 and 0.65 up to y 0.55, and
/// breakable lids of health 1 at y 0.55 and 0.4. Inside, under both lids, are a bomb at (0.45, 0.3)
/// and the target at (0.55, 0.2). Green limit 2.
/// </summary>
public class S53 : PlayScene
{
    public S53(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 53;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.55f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.35f, 0.55f, 0.65f, 0.55f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.35f, 0.4f, 0.65f, 0.4f, Mat, physMat, true, 1));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.45f; d1.centy = 0.3f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.15f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.55f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two pieces on x 0.3, from y 0.1 to 0.5 and from 0.65 to 0.85, leave a gap whose range holds the
/// target's centre height of 0.55; the target is on the far side at x 0.12. A bomb at (0.45, 0.6)
/// is level with the gap. A LeftWind is at (0.7, 0.5) and a ledge at y 0.3. Green limit 2.
/// </summary>
public class S54 : PlayScene
{
    public S54(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 54;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.65f, 0.3f, 0.85f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.3f, 0.8f, 0.3f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.7f; d1.centy = 0.5f; d1.hl = 0.03f; SceneItems.Add(new LeftWind(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.45f; d2.centy = 0.6f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.88f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.12f;
        targetDescr.centy = 0.55f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Two long segments slope opposite ways: one from (0.2, 0.7) to (0.85, 0.6), under the ball at x
/// 0.3, and one from (0.15, 0.4) to (0.8, 0.5) below it. The target at (0.15, 0.2) is left of a
/// short wall at x 0.3 up to 0.25, with a bomb at (0.55, 0.25) to the wall's right. Green limit 2.
/// </summary>
public class S55 : PlayScene
{
    public S55(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 55;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.2f, 0.7f, 0.85f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.15f, 0.4f, 0.8f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.25f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.55f; d1.centy = 0.25f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.3f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.15f;
        targetDescr.centy = 0.2f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The GravityZero at (0.2, 0.62) and the RightWind at (0.2, 0.4) share the ball's x of 0.2. A wall
/// on x 0.5 runs from y 0.35 to 0.85. The target at (0.8, 0.6) is on the far side, 0.15 above a
/// ledge at y 0.45. Green limit 3.
/// </summary>
public class S56 : PlayScene
{
    public S56(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 56;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.5f, 0.35f, 0.5f, 0.85f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.45f, 0.95f, 0.45f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.2f; d1.centy = 0.62f; d1.hl = 0.03f; SceneItems.Add(new GravityZero(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.2f; d2.centy = 0.4f; d2.hl = 0.03f; SceneItems.Add(new RightWind(d2, Mat));

        ball = du.DrawCircle(0.2f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.6f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}

/// <summary>
/// Walls at x 0.45 and 0.55 (y 0.1 to 0.6) form a channel 0.1 wide, crossed by a breakable bar of
/// health 1 at y 0.45; the target at (0.5, 0.25) is under the bar. Bombs at x 0.38 and 0.62, both
/// at y 0.64, sit symmetrically on either side of the channel's top. Green limit 2.
/// </summary>
public class S57 : PlayScene
{
    public S57(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 57;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.45f, 0.1f, 0.45f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.1f, 0.55f, 0.6f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.45f, 0.45f, 0.55f, 0.45f, Mat, physMat, true, 1));
        lines.Add(du.drawlineDirect(0.2f, 0.55f, 0.35f, 0.68f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.38f; d1.centy = 0.64f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.62f; d2.centy = 0.64f; d2.hl = 0.03f; SceneItems.Add(new Bomb(d2, Mat));

        ball = du.DrawCircle(0.1f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.25f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// An enclosure around the target at (0.5, 0.58): a top at y 0.72 from x 0.3 to 0.8, a left side on
/// x 0.3, a bottom from (0.3, 0.48) to (0.75, 0.45), and a breakable right side of health 2 on x
/// 0.75 from y 0.45 to 0.64. The right side stops 0.08 below the top, leaving an opening. Ball at
/// (0.9, 0.82), bomb at (0.6, 0.3). Green limit 2.
/// </summary>
public class S58 : PlayScene
{
    public S58(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 58;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.3f, 0.72f, 0.8f, 0.72f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.48f, 0.3f, 0.72f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.48f, 0.75f, 0.45f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.75f, 0.45f, 0.75f, 0.64f, Mat, physMat, true, 2));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.6f; d1.centy = 0.3f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.9f, 0.82f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.58f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// Walls at x 0.35 and 0.65 rise to y 0.62, and a ledge at y 0.6 from x 0.42 to 0.58 leaves a 0.07
/// gap on each side. The target at (0.5, 0.7) is above the ledge's centre, and a bomb at (0.3,
/// 0.77) is just left of the left wall. Green limit 2.
/// </summary>
public class S59 : PlayScene
{
    public S59(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 59;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        lines.Add(du.drawlineDirect(0.35f, 0.1f, 0.35f, 0.62f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.65f, 0.1f, 0.65f, 0.62f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.42f, 0.6f, 0.58f, 0.6f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.3f; d1.centy = 0.77f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));

        ball = du.DrawCircle(0.1f, 0.85f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.5f;
        targetDescr.centy = 0.7f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 2;
    }
}

/// <summary>
/// The breakable wall stands on x 0.8 from y 0.5 to 0.75 with health 2, and the room's floor runs
/// from it to the right side line at y 0.5. Walls at x 0.3 (to 0.65) and x 0.55 (y 0.45 to 0.72)
/// lie in between, and the GravityDec at (0.3, 0.8) sits over the first wall. Green limit 3.
/// </summary>
public class S60 : PlayScene
{
    public S60(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
    {
        SceneID = 60;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));

        // The target sits in a room behind a breakable wall, with a bomb over the approach.
        lines.Add(du.drawlineDirect(0.8f, 0.5f, 0.8f, 0.75f, Mat, physMat, true, 2));
        lines.Add(du.drawlineDirect(0.8f, 0.5f, 1f, 0.5f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.3f, 0.1f, 0.3f, 0.65f, Mat, physMat));
        lines.Add(du.drawlineDirect(0.55f, 0.45f, 0.55f, 0.72f, Mat, physMat));
        DrawDescr d1 = new DrawDescr(); d1.centx = 0.7f; d1.centy = 0.8f; d1.hl = 0.03f; SceneItems.Add(new Bomb(d1, Mat));
        DrawDescr d2 = new DrawDescr(); d2.centx = 0.3f; d2.centy = 0.8f; d2.hl = 0.03f; SceneItems.Add(new GravityDec(d2, Mat));

        ball = du.DrawCircle(0.1f, 0.85f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.9f;
        targetDescr.centy = 0.62f;
        targetDescr.hl = 0.03f;
        DrawTarget(targetDescr);

        Ready();
    }
    protected override int GetGreenLimit()
    {
        return 3;
    }
}
