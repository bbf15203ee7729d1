using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The level editor's scene. In edit mode a press places the chosen object, a drag draws the
/// chosen line, and a press on a placed object selects it; every placement is kept as a DrawItem in
/// myLevel. Play mode plays myLevel through PlayChallenge's rules and comes back to editing when
/// the round ends, with no score or level file written.
/// </summary>
public class DesignerMode : PlayChallenge
{
    public static Level myLevel;

    /// <summary>
    /// Set by EditorManager on every GUI button press, so that press is not also taken as a
    /// placement.
    /// </summary>
    public bool ActionHandledByUI = false;
    public bool InputEnable = true;

    private bool isEditMode = true;
    private DrawObjects ObjectToDraw = DrawObjects.None;
    private DrawItem selected = null;
    // Everything drawn in edit mode, so it can be removed before playing.
    private List<GameObject> shown = new List<GameObject>();

    public DesignerMode(Material p_Mat, PhysicsMaterial2D p_physMat, SceneChangeCallback p_SceneChange)
        : base(p_Mat, p_physMat, p_SceneChange, myLevel = new Level())
    {
    }

    /// <summary>
    /// Starts a new level: the side walls are its first items, the top line is always drawn.
    /// </summary>
    public override void Run(object obj = null)
    {
        myLevel.DrawItemsList.Add(Wall(DrawObjects.LeftLine, 0f));
        myLevel.DrawItemsList.Add(Wall(DrawObjects.RightLine, 1f));
        DrawEditor();
    }

    public override void InputHandler()
    {
        if (!InputEnable)
            return;
        if (!isEditMode)
        {
            base.InputHandler();
            return;
        }

        if ((DKInput.GetTMCount() == 1) || IsTouchDown)
        {
            Vector3 TmPos = DKInput.GetTMPosition();
            TouchState state = GetCurrentTouchState();

            if (state == TouchState.Start && !IsTouchDown)
            {
                if (du.IsPointInRect(TmPos, 0, 0, 1, 0.9f))
                {
                    IsTouchDown = true;
                    point1 = TmPos;
                }
                else
                {
                    CurrentTouchState = TouchState.End;
                }
            }
            else if (state == TouchState.End && IsTouchDown)
            {
                IsTouchDown = false;
                if (!ActionHandledByUI)
                    Place(point1, TmPos);
            }
        }

        // The GUI press has been passed over once no stroke is open.
        if (!IsTouchDown)
            ActionHandledByUI = false;
    }

    public override void SceneHandler()
    {
        if (!isEditMode)
            base.SceneHandler();
    }

    public void HandleGUIButton(DrawObjects obj)
    {
        ObjectToDraw = obj;
    }

    public DrawObjects GetObjectToDraw()
    {
        return ObjectToDraw;
    }

    /// <summary>
    /// Health of the player's lines when the level is played, and of the coloured lines drawn next.
    /// </summary>
    public void SetLineHealth(int health)
    {
        lineHealth = health;
        myLevel.LineHealth = health;
    }

    public void DeleteSelectedObject()
    {
        if (selected == null)
            return;
        foreach (GameObject o in shown.FindAll(o => o != null && o.GetComponent<EditorExtras>() != null && o.GetComponent<EditorExtras>().DI == selected))
        {
            Object.Destroy(o);
            shown.Remove(o);
        }
        myLevel.DrawItemsList.Remove(selected);
        selected = null;
    }

    public bool isLevelEssentialsSet()
    {
        return myLevel.DrawItemsList.Exists(i => i.type == DrawObjects.Ball) &&
               myLevel.DrawItemsList.Exists(i => i.type == DrawObjects.Target || i.type == DrawObjects.SmallTarget);
    }

    public bool GetisEditMode()
    {
        return isEditMode;
    }

    public void ToggleMode()
    {
        if (isEditMode)
        {
            foreach (GameObject o in shown)
                Object.Destroy(o);
            shown.Clear();
            selected = null;
            isEditMode = false;
            // PlayChallenge.Run: the player's lines take myLevel.LineHealth.
            base.Run();
        }
        else
        {
            ClearScene();
            DrawEditor();
        }
    }

    /// <summary>
    /// A play-test that ends goes back to editing instead of writing a score.
    /// </summary>
    protected override void EndScene()
    {
        DrawEditor();
        SceneChange(-20);
    }

    /// <summary>
    /// Time stays frozen while editing, so the placed ball does not fall.
    /// </summary>
    private void DrawEditor()
    {
        isEditMode = true;
        Time.timeScale = 0;
        shown.Add(Show(du.drawlineDirect(0f, 0.9f, 1f, 0.9f, Mat, physMat)));
        foreach (DrawItem item in myLevel.DrawItemsList)
            DrawEditItem(item);
    }

    private void DrawEditItem(DrawItem item)
    {
        switch (item.type)
        {
            case DrawObjects.Ball:
                Mark(du.DrawCircle(item.dd.centx, item.dd.centy, 0.01f, 0.5f, Mat), item, null);
                break;
            case DrawObjects.Target:
            case DrawObjects.SmallTarget:
                foreach (DrawLineBase l in du.SetLinesColor(du.DrawTarget(item.dd, Mat), Color.yellow))
                    Mark(Show(l), item, (DrawLineDir)l);
                break;
            case DrawObjects.LeftLine:
            case DrawObjects.RightLine:
                shown.Add(Show(du.drawlineDirect(item.startX, item.startY, item.endX, item.endY, Mat, physMat)));
                break;
            case DrawObjects.WhiteLine:
            case DrawObjects.GreenLine:
            case DrawObjects.YellowLine:
            case DrawObjects.OrangeLine:
            case DrawObjects.RedLine:
                DrawLineDir line = (DrawLineDir)du.drawlineDirect(item.startX, item.startY, item.endX, item.endY, Mat, physMat, item.IsBreakable, item.Health);
                Mark(Show(line), item, line);
                break;
            case DrawObjects.X2:
            case DrawObjects.X3:
            case DrawObjects.X4:
                GameObject multi = new GameObject(item.type.ToString());
                multi.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("icon" + item.type.ToString().ToLower());
                Vector3 pos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * item.dd.centx, Screen.height * item.dd.centy, 0));
                multi.transform.position = new Vector3(pos.x, pos.y, 0);
                ScaleSprite.Scale(multi, 0.04f);
                multi.AddComponent<BoxCollider2D>();
                Mark(multi, item, null);
                break;
            default:
                Mark(NewItem(item).GetGameObject(), item, null);
                break;
        }
    }

    private Items NewItem(DrawItem item)
    {
        switch (item.type)
        {
            case DrawObjects.Bomb:
                return new Bomb(item.dd, Mat);
            case DrawObjects.GravityDec:
                return new GravityDec(item.dd, Mat);
            case DrawObjects.GravityInc:
                return new GravityInc(item.dd, Mat);
            case DrawObjects.GravityZero:
                return new GravityZero(item.dd, Mat);
            case DrawObjects.RightWind:
                return new RightWind(item.dd, Mat);
            default:
                return new LeftWind(item.dd, Mat);
        }
    }

    /// <summary>
    /// A press on a placed object selects it. Otherwise a line type draws from press to release,
    /// and any other type is placed where the press was; the ball and the target are kept single.
    /// </summary>
    private void Place(Vector3 start, Vector3 end)
    {
        Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(start));
        if (hit != null && hit.GetComponent<EditorExtras>() != null)
        {
            selected = hit.GetComponent<EditorExtras>().DI;
            syraniaLib.SDebug.GetInstance().Write("Selected " + selected.type);
            return;
        }

        DrawItem item = new DrawItem();
        item.type = ObjectToDraw;
        switch (ObjectToDraw)
        {
            case DrawObjects.None:
                return;
            case DrawObjects.WhiteLine:
            case DrawObjects.GreenLine:
            case DrawObjects.YellowLine:
            case DrawObjects.OrangeLine:
            case DrawObjects.RedLine:
                if (start.x == end.x && start.y == end.y)
                    return;
                item.startX = start.x / Screen.width;
                item.startY = start.y / Screen.height;
                item.endX = end.x / Screen.width;
                item.endY = end.y / Screen.height;
                item.IsBreakable = (ObjectToDraw != DrawObjects.WhiteLine);
                item.Health = lineHealth;
                break;
            case DrawObjects.Ball:
                Replace(i => i.type == DrawObjects.Ball);
                item.dd.hl = 0.01f;
                break;
            case DrawObjects.Target:
                Replace(i => i.type == DrawObjects.Target || i.type == DrawObjects.SmallTarget);
                item.dd.hl = 0.05f;
                break;
            case DrawObjects.SmallTarget:
                Replace(i => i.type == DrawObjects.Target || i.type == DrawObjects.SmallTarget);
                item.dd.hl = 0.03f;
                break;
            case DrawObjects.X2:
            case DrawObjects.X3:
            case DrawObjects.X4:
                item.ExtraInt = ObjectToDraw - DrawObjects.X2 + 2;
                item.dd.hl = 0.03f;
                break;
            default:
                item.dd.hl = 0.03f;
                break;
        }
        item.dd.centx = start.x / Screen.width;
        item.dd.centy = start.y / Screen.height;
        myLevel.DrawItemsList.Add(item);
        DrawEditItem(item);
    }

    private void Replace(System.Predicate<DrawItem> match)
    {
        selected = myLevel.DrawItemsList.Find(match);
        DeleteSelectedObject();
    }

    private DrawItem Wall(DrawObjects type, float x)
    {
        DrawItem wall = new DrawItem();
        wall.type = type;
        wall.startX = wall.endX = x;
        wall.startY = 0.1f;
        wall.endY = 0.9f;
        wall.Health = 4;
        return wall;
    }

    private GameObject Show(DrawLineBase line)
    {
        line.DrawL();
        return line.GetGameObject();
    }

    /// <summary>
    /// Tags an edit-mode object with its DrawItem so it can be picked; lines get a pick collider.
    /// </summary>
    private void Mark(GameObject obj, DrawItem item, DrawLineDir line)
    {
        EditorExtras extras = obj.AddComponent<EditorExtras>();
        extras.DI = item;
        extras.DLD = line;
        if (line != null)
            extras.SetLineSelectCollider();
        shown.Add(obj);
    }
}
