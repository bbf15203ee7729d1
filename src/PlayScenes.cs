using UnityEngine;
/// <summary>
/// Built-in puzzle levels. Each Run follows the same order: Init, the top line at y=0.9, side walls
/// at x=0 and x=1 from y 0.1 to 0.9, extra obstacles, the ball, the target, then Ready. Coordinates
/// lie in 0..1.
/// </summary>
public class S1 : PlayScene
{
    public S1(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange) : base(p_Mat,p_physMat,p_SceneChange)
    {
        SceneID = 1;
    }
    public override void Run(object obj = null)
    {
        Init();

        lines.Add(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(0f, 0.1f, 0f, 0.9f, Mat, physMat));
        lines.Add(du.drawlineDirect(1f, 0.1f, 1f, 0.9f, Mat, physMat));
        ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);
        targetDescr.centx = 0.8f;
        targetDescr.centy = 0.6f;
        targetDescr.hl = 0.05f;
        DrawTarget(targetDescr);

        Ready();
    }

    /// <summary>
    /// Number returned as this level's green limit. S1 to S3 return 1, and S4 returns 2.
    /// </summary>
    protected override int GetGreenLimit()
    {
        return 1;
    }
}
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

        // A single vertical post at x=0.7 from y 0.2 to 0.5, lying between the ball at x=0.5 and
        // the target at x=0.8.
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

        // A horizontal shelf at y=0.45 from x 0.6 to 0.8, directly above the target at (0.8,
        // 0.15).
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

        // Two posts at x=0.4 and x=0.7. The ball starts left of both at x=0.2, and the target sits
        // right of both at x=0.85.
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
