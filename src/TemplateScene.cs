/*
 * A small PlayScene with SceneID 0. Run calls Init, then adds three lines: a top bar at y 0.9 and
 * two side walls at x 0 and x 1 running from y 0.1 to 0.9. It places a GravityInc item at (0.3,
 * 0.5), a GravityDec at (0.7, 0.5), a ball at (0.5, 0.7) and a target at (0.8, 0.6), then calls
 * Ready.
 */
using System;
using UnityEngine;

public class TemplateScene : PlayScene
{
	public TemplateScene(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange):base(p_Mat, p_physMat, p_SceneChange) { SceneID = 0; }
	public override void Run(System.Object obj = null) {
		Init ();

		lines.Add(du.drawlineDirect(0, 0.9f, 1, 0.9f, Mat, physMat));
		lines.Add(du.drawlineDirect(0, 0.1f, 0, 0.9f, Mat, physMat));
		lines.Add(du.drawlineDirect(1, 0.1f, 1, 0.9f, Mat, physMat));

		DrawDescr drawProp = new DrawDescr();
		drawProp.centx = 0.3f;
		drawProp.centy = 0.5f;
		drawProp.hl = 0.03f;
		GravityInc incG = new GravityInc(drawProp, Mat);
		SceneItems.Add(incG);

		DrawDescr drawProp1 = new DrawDescr();
		drawProp1.centx = 0.7f;
		drawProp1.centy = 0.5f;
		drawProp1.hl = 0.03f;
		GravityDec decG = new GravityDec(drawProp1, Mat);
		SceneItems.Add (decG);

		ball = du.DrawCircle(0.5f, 0.7f, 0.01f, 0.5f, Mat);

		targetDescr.centx = 0.8f;
		targetDescr.centy = 0.6f;
		targetDescr.hl = 0.05f;
		DrawTarget (targetDescr);

		Ready ();
	}
	protected override int GetGreenLimit() {
		return 1;
	}
}
