/*
 * Runs the level editor. Each frame it passes input and scene updates to a DesignerMode, turns
 * numbered UI buttons into drawing tools, line health values and a mode toggle, and shows each
 * icon as lit or unlit through its sprite name: an unlit sprite's name ends in '0'. Three
 * IconSubMenu objects group ranges of numbered icons behind one placeholder icon each. Saving goes
 * through a chain of message boxes: back button, save prompt, then file-name form. The level is
 * written under the persistent data path and sent with a form POST, and the stored file name is
 * reused in the share texts.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class EditorManager : MonoBehaviour {

    //GUI icons consts
    const int lowerIconNo = -5;
    /// <summary>
    /// Icons are children of Canvas named by these numbers. ResetAllIcons visits every number from
    /// -5 to 20, so an icon numbered outside this range is never reset.
    /// </summary>
    const int upperIconNo = 20;

    //resources
    public Material Mat;
    public PhysicsMaterial2D physMat;
    /// <summary>
    /// Target of the POST in FileUpload. Because the field is public, a value stored on the
    /// component in the scene replaces this default.
    /// </summary>
    public string URLScript = "http://priterex.example/LineMania/unityupload.pl";

    //scene
    DesignerMode CurrentScene;

    //Sub Menus
    IconSubMenu LinesSubMenu;
    IconSubMenu MultiSubMenu;
    IconSubMenu TargetsSubMenu;
    /// <summary>
    /// Set by deleteButtonTimer on a thread-pool thread and read by Update on the main thread,
    /// which then switches the delete icon off. The timer callback only sets this flag and leaves
    /// all UI work to Update.
    /// </summary>
    bool turnOffDelete = false;
    /// <summary>
    /// Set only in HandleFileNameMsgBoxOk. FileUpload, HandleFacebook and HandleTwitter read it and
    /// drop its last five characters, the ".penx" ending.
    /// </summary>
    private string fileName;
    // Timers are kept in fields: an unreferenced timer can be collected before it fires.
    System.Threading.Timer timer;

    /// <summary>
    /// Init runs first and creates the DesignerMode, then the three sub menus are built: icons 6–10
    /// behind placeholder -2, 11–13 behind -3, and 15–16 behind -4. Each constructor hides its
    /// icons at once. Later Init calls from SceneChange replace the DesignerMode but keep these
    /// same sub menu objects. Icons 0–5, 14 and 17–20 belong to no sub menu.
    /// </summary>
    void Start () {
        Init();

        //Init Sub Menus
        LinesSubMenu = new IconSubMenu(6,10,-2);
        MultiSubMenu = new IconSubMenu(11,13, -3);
        TargetsSubMenu = new IconSubMenu(15,16,-4);
    }
    //Upload new Level
    IEnumerator FileUpload()
    {
        // StartCoroutine runs this body up to the first yield straight away, so this read happens
        // inside HandleFileNameMsgBoxOk, just after SaveLevelFile has written the file.
        byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/" + fileName);
        syraniaLib.SDebug.GetInstance().Write(bytes.Length.ToString());
        WWWForm form = new WWWForm();
        form.AddField("filename", fileName);
        // The server gets the name twice: as the plain "filename" field and as the file name of
        // the "upfile" part.
        form.AddBinaryData("upfile", bytes, fileName, "application/octet-stream");
        // Passing a WWWForm makes this a POST, and the request starts when the object is
        // constructed.
        WWW w = new WWW(URLScript, form);
        
        // Yielding the WWW suspends the coroutine until the request ends, whether it succeeds or
        // fails.
        yield return w;
        
        // A non-empty error string is the only failure that is checked. On failure the file stays
        // saved locally and ErrMsg is shown.
        if (!string.IsNullOrEmpty(w.error))
        {
            syraniaLib.SDebug.GetInstance().Write(w.error);
            MsgBox.Show("ErrMsg");
        }
        else
        {
            syraniaLib.SDebug.GetInstance().Write("Finished Uploading file");
            MsgBox.Show("MsgBox2");
            // Dropping the last five characters removes ".penx", so the appended text is the
            // cleaned level name followed by its hex time suffix.
            GameObject.Find("Canvas").transform.FindChild("MsgBox2").FindChild("Text").gameObject.GetComponent<Text>().text += fileName.Remove(fileName.Length - 5);

        }
    }
    /// <summary>
    /// InputHandler runs before SceneHandler on every frame. The flag check is the main-thread half
    /// of the delete button: about 500 ms after case -5, the flag is seen here, cleared, and icon
    /// -5 is switched off.
    /// </summary>
    void Update () {
        if (CurrentScene != null)
        {
            CurrentScene.InputHandler();
            CurrentScene.SceneHandler();
        }
        if(turnOffDelete)
        {
            turnOffDelete = false;
            SwitchOff(-5);
        }
	}

    void Init()
    {
        // SceneChange is handed to the DesignerMode as its callback. The scene can then ask either
        // for a highlight reset (-20) or for a full rebuild (any other value).
        CurrentScene = new DesignerMode(Mat, physMat, this.SceneChange);
        CurrentScene.Run();
        // Puts every visible icon back to its unlit sprite, so no highlight carries over into the
        // new DesignerMode.
        ResetAllIcons();
        turnOffDelete = false;
    }

    void SceneChange(int s)
    {
        // -20 keeps the current DesignerMode and only clears highlights. Any other value calls
        // Init, which creates and runs a new DesignerMode.
        if(s == -20)
        {
            ResetAllIcons();
        }
        else
        {
            Init();
        }
    }

    // Handle all gui buttons
    public void HandleGUIButton(int obj)
    {
        // Set before anything else, for every button number, including numbers that have no case
        // below.
        CurrentScene.ActionHandledByUI = true;

        // -1 is the mode toggle. It switches only when the selected tool is one of the four
        // colored lines and isLevelEssentialsSet is true. Otherwise MsgBox or ErrMsg is shown and
        // the mode stays as it is.
        if (obj == -1)
        {
            if (CurrentScene.GetObjectToDraw() != DrawObjects.GreenLine &&
                CurrentScene.GetObjectToDraw() != DrawObjects.YellowLine &&
                CurrentScene.GetObjectToDraw() != DrawObjects.OrangeLine &&
                CurrentScene.GetObjectToDraw() != DrawObjects.RedLine)
            {
                MsgBox.Show("MsgBox");
            }
            //check if level essentials are set
            else if (!CurrentScene.isLevelEssentialsSet())
            {
                MsgBox.Show("ErrMsg");
            }
            else
            {
                //toggle the icon
                Toggle(obj);
                // Toggle flips icon -1 after clearing the others, and then the scene changes mode.
                // The edit-mode check below runs after this. So a toggle into edit mode reaches
                // the switch with -1, matches no case, and HandleSubMenus(-1) closes all three sub
                // menus.
                CurrentScene.ToggleMode();
            }
        }

        //if in edit mode - check buttons
        if (CurrentScene.GetisEditMode())
        {
            // These buttons act only in edit mode. Each drawing case passes a DrawObjects value to
            // the scene and then lights its icon with SwitchOn.
            switch (obj)
            {
                /*handle swithing into delete mode*/
                case -5:
                    // The selection is deleted at once; the icon stays lit only as feedback.
                    CurrentScene.DeleteSelectedObject();
                    //turn on the icon untill deletion is done
                    SwitchOn(obj);
                    // A due time of 500 ms with period 0 makes the callback run once. Icon -5
                    // stays lit until Update sees the flag.
                    timer = new System.Threading.Timer(deleteButtonTimer, null, 500, 0);
                break;

                /*handle switching into drawing mode*/
                case 0:
                    CurrentScene.HandleGUIButton(DrawObjects.Bomb);
                    SwitchOn(obj);
                    break;
                case 1:
                    CurrentScene.HandleGUIButton(DrawObjects.GravityDec);
                    SwitchOn(obj);
                    break;
                case 2:
                    CurrentScene.HandleGUIButton(DrawObjects.GravityInc);
                    SwitchOn(obj);
                    break;
                case 3:
                    CurrentScene.HandleGUIButton(DrawObjects.GravityZero);
                    SwitchOn(obj);
                    break;
                case 4:
                    CurrentScene.HandleGUIButton(DrawObjects.RightWind);
                    SwitchOn(obj);
                    break;
                case 5:
                    CurrentScene.HandleGUIButton(DrawObjects.LeftWind);
                    SwitchOn(obj);
                    break;
                case 6:
                    CurrentScene.HandleGUIButton(DrawObjects.WhiteLine);
                    SwitchOn(obj);
                    break;
                case 7:
                    CurrentScene.HandleGUIButton(DrawObjects.GreenLine);
                    // Colored line buttons set both the tool and the health: green 4, yellow 3,
                    // orange 2, red 1. For example, button 9 selects OrangeLine with health 2.
                    CurrentScene.SetLineHealth(4);
                    SwitchOn(obj);
                    break;
                case 8:
                    CurrentScene.HandleGUIButton(DrawObjects.YellowLine);
                    CurrentScene.SetLineHealth(3);
                    SwitchOn(obj);
                    break;
                case 9:
                    CurrentScene.HandleGUIButton(DrawObjects.OrangeLine);
                    CurrentScene.SetLineHealth(2);
                    SwitchOn(obj);
                    break;
                case 10:
                    CurrentScene.HandleGUIButton(DrawObjects.RedLine);
                    CurrentScene.SetLineHealth(1);
                    SwitchOn(obj);
                    break;

                case 11:
                    CurrentScene.HandleGUIButton(DrawObjects.X2);
                    SwitchOn(obj);
                    break;
                case 12:
                    CurrentScene.HandleGUIButton(DrawObjects.X3);
                    SwitchOn(obj);
                    break;
                case 13:
                    CurrentScene.HandleGUIButton(DrawObjects.X4);
                    SwitchOn(obj);
                    break;

                case 14: 
                    // Button 14 is outside every sub menu, so for this button HandleSubMenus only
                    // closes menus.
                    CurrentScene.HandleGUIButton(DrawObjects.Ball);
                    SwitchOn(obj);
                    break;
                case 15:
                    CurrentScene.HandleGUIButton(DrawObjects.Target);
                    SwitchOn(obj);
                    break;
                case 16:
                    CurrentScene.HandleGUIButton(DrawObjects.SmallTarget);
                    SwitchOn(obj);
                    break;

                //Colors 
                case 17:
                    // Buttons 17–20 change only the health and keep the current tool. They use the
                    // same 4-to-1 order as buttons 7–10, and HandleSaveMsgBoxYes lights 17 as the
                    // starting choice.
                    CurrentScene.SetLineHealth(4);
                    SwitchOn(obj);
                    break;
                case 18:
                    CurrentScene.SetLineHealth(3);
                    SwitchOn(obj);
                    break;
                case 19:
                    CurrentScene.SetLineHealth(2);
                    SwitchOn(obj);
                    break;
                case 20:
                    CurrentScene.SetLineHealth(1);
                    SwitchOn(obj);
                    break;
            }
            //Handle sub menus
            HandleSubMenus(obj);
        }
    }

    //manage the sub menus of icons
    void HandleSubMenus(int icon)
    {
        // Each menu runs expand, select and close for the same icon. Trace for button 8: no menu
        // expands. The lines menu copies icon 8's sprite, already lit by SwitchOn, onto
        // placeholder -2 and hides 6–10. The other two menus close because 8 is outside their
        // ranges. Button -2 has no case in the switch, so it only opens the lines menu and closes
        // the others.
        LinesSubMenu.AutoCheckExpand(icon);
        LinesSubMenu.SetCurrentLineIcon(icon);
        LinesSubMenu.AutoCheckClose(icon);

        MultiSubMenu.AutoCheckExpand(icon);
        MultiSubMenu.SetCurrentLineIcon(icon);
        MultiSubMenu.AutoCheckClose(icon);

        TargetsSubMenu.AutoCheckExpand(icon);
        TargetsSubMenu.SetCurrentLineIcon(icon);
        TargetsSubMenu.AutoCheckClose(icon);

    }

    //revert all icons to regular
    void ResetAllIcons()
    {
        // Only icons that exist and are active are changed, so icons hidden in a closed sub menu
        // keep whatever sprite they had.
        for (int i = lowerIconNo; i <= upperIconNo; i++)
        {
            GameObject icon = GetIcon(i);
            if (icon != null && icon.activeSelf)
            {
                string sprite_on = icon.GetComponent<Image>().sprite.name;
                // The lit or unlit state is read only from the last character of the sprite name.
                // For example, a sprite named "line" becomes "line0", while "line0" is kept.
                if (sprite_on[sprite_on.Length - 1] != '0') sprite_on = sprite_on + "0";

                // Resources.Load returns null when no sprite with that name is found in a
                // Resources folder, and the icon is then left without a sprite.
                icon.GetComponent<Image>().sprite = Resources.Load<Sprite>(sprite_on);
            }
        }
    }

    //switch on icon
    void SwitchOn(int icon)
    {
        // Resetting first turns every active icon off; then only this icon has its trailing '0'
        // removed.
        ResetAllIcons();
        GameObject obj = GetIcon(icon);
        if (obj != null)
        {
            string sprite_on = obj.GetComponent<Image>().sprite.name;
            if (sprite_on[sprite_on.Length - 1] == '0') sprite_on = sprite_on.Remove(sprite_on.Length - 1);
            obj.GetComponent<Image>().sprite = Resources.Load<Sprite>(sprite_on);
        }
    }

    //switch off icon
    void SwitchOff(int icon)
    {
        // ResetAllIcons already turns active icons off. The step below also covers an inactive
        // icon, which the reset skips.
        ResetAllIcons();
        GameObject obj = GetIcon(icon);
        if (obj != null)
        {
            string sprite_on = obj.GetComponent<Image>().sprite.name;
            if (sprite_on[sprite_on.Length - 1] != '0') sprite_on = sprite_on + "0";
            obj.GetComponent<Image>().sprite = Resources.Load<Sprite>(sprite_on);
        }
    }

    //toggle icon
    void Toggle(int icon)
    {
        GameObject obj = GetIcon(icon);
        if (obj != null)
        {
            // The name is read before ResetAllIcons because the reset would add the '0', and the
            // toggle would then always light the icon.
            string sprite_on = obj.GetComponent<Image>().sprite.name;

            ResetAllIcons();

            if (sprite_on[sprite_on.Length - 1] == '0') sprite_on = sprite_on.Remove(sprite_on.Length - 1);
            else sprite_on = sprite_on + "0";

            obj.GetComponent<Image>().sprite = Resources.Load<Sprite>(sprite_on);
        }
    }

    //get icon object from index
    public static GameObject GetIcon(int i)
    {
        // GameObject.Find only returns an active Canvas, but Transform.Find also returns inactive
        // children, so icons hidden by IconSubMenu are still found.
        Transform t = GameObject.Find("Canvas").transform.Find(i.ToString());
        // Falls back to the FileNameMsgBox panel, so icons placed inside that panel are found by
        // number as well.
        if (t == null) t = GameObject.Find("Canvas").transform.Find("FileNameMsgBox/" + i.ToString());

        if (t != null)
            return t.gameObject;

        // Returns null when neither path exists. ResetAllIcons, SwitchOn, SwitchOff and Toggle
        // skip such numbers.
        return null;
    }

    //handle back button
    public void HandleBackButton()
    {
        // Input stays off while the save prompt is open. HandleErrMsgOk is the handler here that
        // turns it back on.
        CurrentScene.InputEnable = false;
        MsgBox.Show("SaveMsgBox");
    }

    //handle Ok btn of msg box
    public void HandleMsgBoxOk()
    {
        MsgBox.Hide("MsgBox");
    }
    public void HandleErrMsgOk()
    {
        MsgBox.Hide("ErrMsg");
        // Turning input back on ends the pause that HandleBackButton started when the save prompt
        // led to ErrMsg. An ErrMsg shown from the toggle or from a failed upload also ends here.
        CurrentScene.InputEnable = true;
    }

    public void HandleMsgBox2Ok()
    {
        // Reached after a successful upload; the editor is left for PlayMenu.
        MsgBox.Hide("MsgBox2");
        // home
        Application.LoadLevel("PlayMenu");
    }

    public void HandleSaveMsgBoxNo()
    {
        MsgBox.Hide("SaveMsgBox");
        Application.LoadLevel("PlayMenu");
    }
    public void HandleSaveMsgBoxYes()
    {
        // Before the file-name form opens, line health is set to 4 and button 17 is lit, so the
        // form starts on the first color.
        MsgBox.Hide("SaveMsgBox");
        //check if level essentials are set
        if (CurrentScene.isLevelEssentialsSet())
        {
            MsgBox.Show("FileNameMsgBox");
            CurrentScene.SetLineHealth(4);
            SwitchOn(17);
        }
        else
        {
            MsgBox.Show("ErrMsg");
        }
    }
    public void HandleFileNameMsgBoxOk()
    {
        //get output from field
        string name = GameObject.Find("Canvas").transform.FindChild("FileNameMsgBox").FindChild("InputField").FindChild("Text").gameObject.GetComponent<Text>().text;
        string author = GameObject.Find("Canvas").transform.FindChild("FileNameMsgBox").FindChild("AuthorName").FindChild("Text").gameObject.GetComponent<Text>().text;
        int limit;
        // A failed TryParse leaves limit at 0. An empty name or author, a failed parse, or a limit
        // of 0 or less saves nothing and leaves the form open.
        bool res = int.TryParse(GameObject.Find("Canvas").transform.FindChild("FileNameMsgBox").FindChild("GreenLimit").FindChild("Text").gameObject.GetComponent<Text>().text, out limit);

        if (name.Length > 0 && limit > 0 && res && author.Length > 0)
        {
            //set info
            DesignerMode.myLevel.LevelName = name;
            DesignerMode.myLevel.GreenLimit = limit;
            DesignerMode.myLevel.Score = LevelScore.none;
            DesignerMode.myLevel.LevelAuthor = author;

            //save
            fileName = string.Concat(name.Replace(" ", string.Empty).Split(Path.GetInvalidFileNameChars())) + System.DateTime.UtcNow.Year.ToString("X") + System.DateTime.UtcNow.Month.ToString("X") + System.DateTime.UtcNow.Day.ToString("X") + System.DateTime.UtcNow.Hour.ToString("X") + System.DateTime.UtcNow.Minute.ToString("X") + System.DateTime.UtcNow.Second.ToString("X") + ".penx";
            // The name built above loses its spaces and every character that
            // Path.GetInvalidFileNameChars lists. The UTC year, month, day, hour, minute and
            // second are then appended as unpadded uppercase hex, followed by ".penx". For
            // example, hour 14, minute 5 and second 30 add "E51E" before the ending. The same
            // string goes into the level and into the save path.
            DesignerMode.myLevel.FileName = fileName;
            // The file is written before StartCoroutine runs, and the coroutine's first step reads
            // it back.
            LevelFile.SaveLevelFile(Application.persistentDataPath + "/" + fileName, DesignerMode.myLevel);

            StartCoroutine(FileUpload());
            MsgBox.Hide("FileNameMsgBox");
        }

    }

    void deleteButtonTimer(System.Object state)
    {
        // Runs on a thread-pool thread, so it only sets the flag and leaves the icon change to
        // Update.
        turnOffDelete = true;
    }
    public void HandleFacebook()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        // Login and the post are requested one after the other. The post text names the last saved
        // file without its ".penx" ending.
        FacebookHandler.GetInstance().login();
        //Load info from level
        FacebookHandler.GetInstance().FacebookPost("I challenge you to pass this level : " + fileName.Remove(fileName.Length - 5) + " https://play.google.com/store/apps/details?id=com.priterex.linemania https://itunes.apple.com/us/app/line-mania/id1033118168?ls=1&mt=8");
    }

    public void HandleTwitter()
    {
        Audio.GetInstance().PlaySFX(Audio.SFX.Button);
        TwitterHandler.GetInstance().login();
        //Load info from level
        TwitterHandler.GetInstance().TwitterShare("I challenge you to pass this level : " + fileName.Remove(fileName.Length - 5) + " https://play.google.com/store/apps/details?id=com.priterex.linemania https://itunes.apple.com/us/app/line-mania/id1033118168?ls=1&mt=8");
    }
}



/// <summary>
/// Groups a range of numbered icons behind one placeholder icon. The range is shown or hidden as a
/// group, and picking an icon from it copies that icon's sprite onto the placeholder. Every lookup
/// goes through EditorManager.GetIcon.
/// </summary>
public class IconSubMenu
{
    int m_start;
    int m_end;
    int m_place;
    public IconSubMenu(int start, int end, int place)
    {
        m_end = end;
        m_start = start;
        m_place = place;
        // Every sub menu starts closed.
        SetSubMenu(false);
    }

    public void SetSubMenu(bool show)
    {
        for (int i = m_start; i <= m_end; i++)
        {
            GameObject go = EditorManager.GetIcon(i);
            if (go != null)
            {
                go.SetActive(show);
                // An object named "lock" plus the icon number follows the icon's visibility. It is
                // only looked up when the icon itself exists.
                Transform t = GameObject.Find("Canvas").transform.Find("lock" + i.ToString());
                if (t != null)
                    t.gameObject.SetActive(show);
            }
        }
    }

    public void SetCurrentLineIcon(int icon)
    {
        if (icon >= m_start && icon <= m_end)
        {
            GameObject go = EditorManager.GetIcon(icon);
            if (go != null)
            {
                // The sprite is copied as it is at this moment. HandleGUIButton calls SwitchOn
                // first, so the placeholder gets the lit version, which ResetAllIcons later
                // unlights by the same '0' rule.
                EditorManager.GetIcon(m_place).GetComponent<Image>().sprite = go.GetComponent<Image>().sprite;
                SetSubMenu(false);
            }
        }
    }

    public void AutoCheckExpand(int icon)
    {
        // Only a press on the placeholder opens the menu.
        if(icon == m_place)
        {
            SetSubMenu(true);
        }
    }

    public void AutoCheckClose(int icon)
    {
        // An icon outside the range closes the menu, except the placeholder itself, which
        // AutoCheckExpand has just opened. Icons inside the range are handled by
        // SetCurrentLineIcon.
        if(icon < m_start || icon > m_end)
        {
            if(icon != m_place)
                SetSubMenu(false);
        }
    }
}
