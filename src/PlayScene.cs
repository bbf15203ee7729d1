/*
 * Base for play levels in which the player drags to draw lines and a ball must reach a target.
 * InputHandler turns a press and release into a DrawLineDir added to lines. Each frame
 * SceneHandler checks the ball for target hits, item pickups and leaving the screen. Ready freezes
 * time and a one-second Timer sets startPlay to resume it; a target or bomb hit plays particles
 * and a two-second Timer sets HitEffect, after which the scene is cleared and EndScene stores the
 * best score and changes scene. Subclasses supply Run, GetGreenLimit and the ball.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;
using syraniaLib;
using System.Threading;

public abstract class PlayScene : SceneIF 
{
    protected Vector3 point1 = new Vector3();
    protected Vector3 point2 = new Vector3();
    protected TouchState CurrentTouchState;
    /// <summary>
    /// True between an accepted press and its release; it keeps input handling alive after the
    /// pointer count drops.
    /// </summary>
    protected bool IsTouchDown = false;

    /// <summary>
    /// Number of lines drawn this level; it drives the star score.
    /// </summary>
    protected int usedLines = 0;
    /// <summary>
    /// Stays lose unless the target-hit branch sets Win, so falling off screen scores nothing.
    /// </summary>
    protected EndState end = EndState.lose;

    /// <summary>
    /// Set on a Timer thread, and acted on later by SceneHandler on the main thread, because Unity
    /// calls belong on the main thread.
    /// </summary>
    protected bool startPlay = false;

    /// <summary>
    /// Set by the two-second hit Timer; m_EffectState then picks the ending branch.
    /// </summary>
    protected bool HitEffect = false;
    protected int ScoreMultiplier = 1;
    protected HitEffectState m_EffectState = HitEffectState.HitNone;

    protected DrawDescr targetDescr;
    /// <summary>
    /// Passed to every line drawn by the player.
    /// </summary>
    protected int lineHealth = 4;
    /// <summary>
    /// While null, SceneHandler skips all ball checks and the HUD back and reset flags are ignored.
    /// </summary>
    protected GameObject ball = null;
    // Timers are kept in fields: an unreferenced timer can be collected before it fires.
    private Timer HitEffectTimer, Delay;

    public abstract override void Run(object obj = null);

    /// <summary>
    /// Highest line count that still earns three stars; two stars allow two lines more.
    /// </summary>
    protected abstract int GetGreenLimit();

    public PlayScene(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
        :base(p_Mat, p_physMat, p_SceneChange)
    {
        InitLocals();
        targetDescr = new DrawDescr();
    }

    /// <summary>
    /// Called from the constructor and again from Init, so that a replay starts from the same
    /// defaults.
    /// </summary>
    private void InitLocals()
    {
        startPlay = false;
        HitEffect = false;
        IsTouchDown = false;
        CurrentTouchState = TouchState.End;
        end = EndState.lose;
        lineHealth = 4;
        ScoreMultiplier = 1;
        usedLines = 0;
        m_EffectState = HitEffectState.HitNone;
    }

    public override void InputHandler()
    {
        // The IsTouchDown term keeps this running for the release frame, when one pointer may no
        // longer be counted.
        if ((DKInput.GetTMCount() == 1) || IsTouchDown)
        {
            Vector3 TmPos = DKInput.GetTMPosition();
            Vector3 ScreenPoint = Camera.main.ScreenToWorldPoint(TmPos);

            if (GetCurrentTouchState() == TouchState.Start)
            {
                // A rejected mouse press becomes Start again on each later held frame, so dragging
                // into the area starts a line from there.
                if(du.IsPointInRect(TmPos, 0, 0, 1, 0.9f))
                {
                    IsTouchDown = true;
                    point1 = ScreenPoint;
                    point1.z = 0;
                }
                else
                {
                    CurrentTouchState = TouchState.End;
                }
            }
            else if((GetCurrentTouchState() == TouchState.Move) && IsTouchDown)
            {
            }
            else if ((GetCurrentTouchState() == TouchState.End) && IsTouchDown)
            {
                IsTouchDown = false;
                point2 = ScreenPoint;
                point2.z = 0;

                // A tap that ends on its start point draws nothing and is not counted.
                if((point1.x != point2.x) || (point1.y != point2.y))
                {
                    DrawLineDir ln = new DrawLineDir(point1, point2, Mat, physMat, true, lineHealth);
                    ln.DrawL();
                    lines.Add(ln);
                    usedLines++;
                    UpdateLineCounter();
                }
                
            }
            else if ((DKInput.GetInputType() == DKInput.InputType.touch)
                    && (DKInput.GetTouchPhase() == TouchPhase.Canceled)
                    && IsTouchDown)
            {
                // A cancelled touch drops the pending line without counting it.
                IsTouchDown = false; 
            }
        }

        if (Camera.main.gameObject.GetComponent<HUD>().IsBack && (ball != null))
        {
            // The flag is cleared first so the request is handled once; Back goes to scene -1,
            // Reset reloads a Legacy level by SceneID and otherwise goes to scene 0.
            Camera.main.gameObject.GetComponent<HUD>().IsBack = false;
            nextScene = -1;
            ClearScene();
            SceneChange(nextScene);
        }
        else if (Camera.main.gameObject.GetComponent<HUD>().IsReset && (ball != null))
        {
            Camera.main.gameObject.GetComponent<HUD>().IsReset = false;
            if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
                nextScene = SceneID;
            else
                nextScene = 0;
            ClearScene();
            SceneChange(nextScene);
        }
    }

    private void DrawHud()
    {
        UpdateLineCounter();
        UpdateEnlargeCounter();
        UpdateFreezeCounter();
        UpdateSlowMotionCounter();

    }

    protected void UpdateLineCounter()
    {
        Text resultTxt = GameObject.Find("LinesCount").GetComponent<Text>();
        resultTxt.text = usedLines.ToString();

    }

    private void UpdateFreezeCounter()
    {
        Text resultTxt = GameObject.Find("FreezeCount").GetComponent<Text>();
        resultTxt.text = SaveFile.GetInstance().SaveObj.PowerUpFreeze.ToString();
    }

    private void UpdateEnlargeCounter()
    {
        Text resultTxt = GameObject.Find("EnlargeCount").GetComponent<Text>();
        resultTxt.text = SaveFile.GetInstance().SaveObj.PowerupEnlarge.ToString();
    }

    private void UpdateSlowMotionCounter()
    {
        Text resultTxt = GameObject.Find("SlowMotionCount").GetComponent<Text>();
        resultTxt.text = SaveFile.GetInstance().SaveObj.PowerUpSlowMotion.ToString();
    }

    protected List<DrawLineBase> DrawTarget(DrawDescr dd)
    {

        List<DrawLineBase> targets = du.DrawTarget(dd, Mat);
        du.SetLinesColor(targets, Color.yellow);
        du.SetLinesTrigger(targets);
        du.SetLinesName(targets, "Target");
        du.SetLinesTag(targets, "Target");
        lines.AddRange(targets);
        return targets;
        
    }


    //Helpers-----------------------------------------------------------------------------------------------
    protected enum TouchState
    {
        Start,
        Move,
        End
    }

    /// <summary>
    /// Touch maps phases directly, and Stationary or Canceled keep the previous state. The mouse is
    /// a small state machine: frames down, down, down, up give Start, Move, Move, End, and it stays
    /// End while the button is up.
    /// </summary>
    protected TouchState GetCurrentTouchState()
    {
        if (DKInput.GetInputType() == DKInput.InputType.touch)
        {
            if (DKInput.GetTouchPhase() == TouchPhase.Began)
            {
                CurrentTouchState = TouchState.Start;
            }
            else if (DKInput.GetTouchPhase() == TouchPhase.Moved)
            {
                CurrentTouchState = TouchState.Move;
            }
            else if (DKInput.GetTouchPhase() == TouchPhase.Ended)
            {
                CurrentTouchState = TouchState.End;
            }
        }
        else
        {

            if (DKInput.IsMouseLeftButtonDown() &&
                   ((CurrentTouchState != TouchState.Start) && (CurrentTouchState != TouchState.Move))
                  )
            {
                CurrentTouchState = TouchState.Start;
            }
            else if (DKInput.IsMouseLeftButtonDown() &&
                    (CurrentTouchState == TouchState.Start))
            {
                CurrentTouchState = TouchState.Move;
            }
            else if (DKInput.IsMouseLeftButtonDown() && (CurrentTouchState == TouchState.Move))
            {
                CurrentTouchState = TouchState.Move;
            }
            else if (DKInput.IsMouseLeftButtonDown() == false)
            {
                if ((CurrentTouchState == TouchState.Move) || (CurrentTouchState == TouchState.Start))
                {
                    CurrentTouchState = TouchState.End;
                }
            }
        }

        return CurrentTouchState;
    }

    /// <summary>
    /// Destroys the item and then removes it from SceneItems; ClearScene relies on that removal.
    /// </summary>
    protected void DeleteItem(Items it)
    {
        if (it != null)
        {
            it.Destroy();
            SceneItems.Remove(it);
        }
    }

    protected virtual void ClearScene()
    {
       // There is no increment: each DeleteItem removes entry 0, so the loop runs until the list
       // is empty.
       for(int i = 0; i < SceneItems.Count; )
        {
            DeleteItem(SceneItems[i]);
        }
        
        CleanLines(lines);        
        lines.Clear();
        
        if (ball != null)
        {
            Object.Destroy(ball);
        }
        // Saves progress on every exit path, because each path calls ClearScene.
        SaveFile.GetInstance().SaveGameFile();
    }

    protected virtual void EndScene()
    {
        if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
        {
            // SceneID is used as the index of the next level, and the current level's score sits
            // at SceneID-1. For example, a win in SceneID 3 unlocks Scores[3] if it was locked and
            // updates Scores[2].
            if ((SceneID < SaveFile.GetInstance().SaveObj.Scores.Count) && (GetScore() > LevelScore.none)
                && (SaveFile.GetInstance().SaveObj.Scores[SceneID] == LevelScore.locked))
            {
                SaveFile.GetInstance().SaveObj.Scores[SceneID] = LevelScore.none;
            }
            SaveFile.GetInstance().SaveObj.Scores[(SceneID - 1)] = BestScore(GetScore(), SaveFile.GetInstance().SaveObj.Scores[(SceneID - 1)]);
            SaveFile.GetInstance().SaveGameFile();
            PlayData.GetInstance().LastScore = new ScoreContainer(SceneID, usedLines, 0, GetScore());
        }
        else
        {
            // Custom levels keep their best score inside their own level file under
            // persistentDataPath.
            PlayData.GetInstance().nextLevel.Score = BestScore(GetScore(), PlayData.GetInstance().nextLevel.Score);
            LevelFile.SaveLevelFile(Application.persistentDataPath + "/" + PlayData.GetInstance().nextLevel.FileName, PlayData.GetInstance().nextLevel);
            PlayData.GetInstance().LastScore = new ScoreContainer(0, usedLines, 0, GetScore());
        }

        SceneChange(nextScene);
    }

    /// <summary>
    /// A win with GetGreenLimit()==3 gives Three for up to 3 lines, Two for 4-5 and One for 6 or
    /// more; any loss gives none.
    /// </summary>
    private LevelScore GetScore()
    {
        LevelScore retVal = LevelScore.none;
        if((usedLines <= GetGreenLimit()) && (end == EndState.Win))
        {
            retVal = LevelScore.Three;
            
        }
        else if  ((usedLines <= GetYellowLimit()) && (end == EndState.Win))
        {
            retVal = LevelScore.Two;
        }
        else if (end == EndState.Win)
        {
            retVal = LevelScore.One;
        }
        else
        {
            retVal = LevelScore.none;
        }


        return retVal;
    }

    /// <summary>
    /// Compares by the enum's underlying values; on a tie score1 is kept.
    /// </summary>
    private LevelScore BestScore(LevelScore score1, LevelScore score2)
    {
        LevelScore retVal = score1;

        if (score2 > retVal)
        {
            retVal = score2;
        }

        return retVal;
    }
    private void StartTargetHitAnim()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Win);

        m_EffectState = HitEffectState.HitTarget;
        // The "PS" particle object is moved to the ball before the ball is destroyed, so the
        // splash plays where the hit happened.
        GameObject splash = GameObject.Find("PS");
        if (ball != null)
        {

            splash.transform.position = ball.transform.position;
            Object.Destroy(ball);
        }
        
        // Every object tagged Target is removed, including the lines that DrawTarget tagged.
        GameObject[] targetObjs = GameObject.FindGameObjectsWithTag("Target");
        for (int i = 0; i < targetObjs.Length; ++i)
        {
            Object.Destroy(targetObjs[i]);
        }
        
        splash.GetComponent<ParticleSystem>().Play();

        // Two seconds of real time give the particles time to play before HitEffect ends the
        // level.
        HitEffectTimer = new Timer(HitEffecttimerCallback, null, 2000, 0);
    }

    private void StartBombHitAnim()
    {
        m_EffectState = HitEffectState.HitBomb;
        GameObject splash = GameObject.Find("PSBomb");
        if (ball != null)
        {

            splash.transform.position = ball.transform.position;
            Object.Destroy(ball);
        }

        splash.GetComponent<ParticleSystem>().Play();

        HitEffectTimer = new Timer(HitEffecttimerCallback, null, 2000, 0);
    }

    public override void SceneHandler()
    {
        if(ball != null)
        {
            Vector3 ScreenPoint = Camera.main.WorldToScreenPoint(ball.transform.position);

            if(ball.GetComponent<BallColl>().GetIsHit())
            {
                StartTargetHitAnim();
            }

            // The break after DeleteItem is required, because removing from SceneItems during
            // foreach would make the enumerator throw; so at most one item is handled per frame.
            foreach(Items it in SceneItems)
            {
                if(it.GetIsHit())
                {
                    it.Effect();

                    if (it is Bomb)
                    {
                        Audio.GetInstance().PlaySFX(Audio.SFX.Bomb);
                        StartBombHitAnim();
                    }
                    else
                    {
                        Audio.GetInstance().PlaySFX(Audio.SFX.Item);
                    }

                    DeleteItem(it);
                    break;
                }
            }

            // Only the bottom, left and right edges end the level; a ball above the top of the
            // screen keeps playing.
            if(ScreenPoint.y < 0 || ScreenPoint.x < 0 || ScreenPoint.x > Screen.width)
            {
                Audio.GetInstance().PlaySFX(Audio.SFX.Defeat);
                nextScene = -2;
                ClearScene();
                EndScene();
            }

            // Time resumes only once a ball exists, even if the start delay has already passed.
            if (startPlay)
            {
                Time.timeScale = 1;
                startPlay = false;
            }
               
        }

        if (HitEffect)
        { 
		

            switch (m_EffectState)
            {
                case HitEffectState.HitTarget:
                    nextScene = -2;
                    // Win is set before EndScene so that GetScore awards stars.
                    end = EndState.Win;
                    ClearScene();
                    EndScene();

					break;
                case HitEffectState.HitBomb:
                    end = EndState.lose;
                    nextScene = -2;
                    ClearScene();
                    EndScene();
                    break;
            }

        }
    }
    protected virtual void Init()
    {
        InitLocals();
        DrawHud();
    }
    protected virtual void Ready()
    {
        DrawLines(lines);
        // A timeScale of zero freezes physics, but the System.Threading.Timer counts real time, so
        // startPlay is still set a second later.
        Time.timeScale = 0;
        Delay = new Timer(timerCallback, null, 1000, 0);
    }

    protected void timerCallback(System.Object state)
    {
        startPlay = true;
    }

    private void HitEffecttimerCallback(System.Object state)
    {
        HitEffect = true;
    }

    private int GetYellowLimit()
    {
        // For example, a green limit of 3 gives a yellow limit of 5.
        return GetGreenLimit() + 2;
    }

    protected enum HitEffectState
    {
        HitNone = 0,
        HitTarget,
        HitBomb
    }


    //Helpers-----------------------------------------------------------------------------------------------
    protected enum EndState
    {
        Win = 0,
        lose
    }
}
