/*
 * Runs one play session. On start it builds a single scene object and runs it: either a built-in
 * level picked by PlayData's next level id, or a PlayChallenge wrapped around PlayData's next
 * Level. Each frame the scene handles input first and then updates. The scene reports back through
 * SceneChange, which either leaves for a selection or score screen or runs the same scene object
 * again. Every scene gets the same Mat, physMat and SceneChange callback, so all levels share one
 * material pair.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public Material Mat;
    public PhysicsMaterial2D physMat;
    SceneIF CurrentScene;
    

	// Use this for initialization
	void Start () {
        // Logs the screen size in pixels before any scene is built.
        syraniaLib.SDebug.GetInstance().Write("Resolution:"+ Screen.width.ToString() + " x "+Screen.height.ToString());
        // Legacy picks a built-in level by id through CreateScene. Any other level type plays the
        // Level object in PlayData's nextLevel through PlayChallenge, and nextLevelId is then not
        // used.
        if(PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
            CurrentScene = CreateScene(PlayData.GetInstance().nextLevelId);
        else
            CurrentScene = new PlayChallenge(Mat, physMat, this.SceneChange, PlayData.GetInstance().nextLevel);
        // Run is called once here; any later run comes only through SceneChange.
        CurrentScene.Run();
    }
	
	// Update is called once per frame
	void Update () {
        // The null check skips both calls when no scene exists, which CreateScene allows for ids
        // outside 1 to 60.
        if (CurrentScene != null)
        {
            CurrentScene.InputHandler();
            CurrentScene.SceneHandler();
        }
    }

    void SceneChange(int s)
    {
        // -1 leaves for the selection screen that matches the level type, and -2 loads ScoreScene.
        // Any other value calls Run again on the same scene object.
        switch (s)
        {
            //no more levels
            case -1:

                // nextLevelType is read again here, so it must still hold the type that Start used
                // to choose the scene.
                if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
                {
                    Application.LoadLevel("LevelSelect");
                }
                else
                {
                    Application.LoadLevel("ChallengeSelect");
                }
                break;
            //restart - time out
            case -2:
                // A level change through LoadLevel replaces this scene, so this manager and its
                // scene object are not reused afterwards.
                Application.LoadLevel("ScoreScene");
                break;
            default:
                // The existing object is reused rather than a new one created. Each Run in
                // PlayScenes and PlayChallenge starts with Init before drawing again, and a
                // PlayChallenge draws the same Level again.
                CurrentScene.Run();
                break;
        }
        
    }
    /// <summary>
    /// Maps an id to the level class with the same number, S1 for 1 through S60 for 60. Each of
    /// those constructors also stores that number as SceneID. Any other id, including 0 or a
    /// negative one, matches no case and gives null.
    /// </summary>
    SceneIF CreateScene(int p_id)
    {
        SceneIF res = null;
        switch (p_id)
        {
            //create scene and run
            case 1:
                // Every case passes the same three arguments. Adding a level means adding a class
                // to PlayScenes and a matching case here.
                res = new S1(Mat,physMat, this.SceneChange);
                break;
            case 2:
                res = new S2(Mat, physMat,this.SceneChange);
                break;
            case 3:
                res = new S3(Mat, physMat, this.SceneChange);
                break;
            case 4:
                res = new S4(Mat, physMat, this.SceneChange);
                break;
            case 5:
                res = new S5(Mat, physMat, this.SceneChange);
                break;
            case 6:
                res = new S6(Mat, physMat, this.SceneChange);
                break;
            case 7:
                res = new S7(Mat, physMat, this.SceneChange);
                break;
            case 8:
                res = new S8(Mat, physMat, this.SceneChange);
                break;
            case 9:
                res = new S9(Mat, physMat, this.SceneChange);
                break;
            case 10:
                res = new S10(Mat, physMat, this.SceneChange);
                break;
            case 11:
                res = new S11(Mat, physMat, this.SceneChange);
                break;
            case 12:
                res = new S12(Mat, physMat, this.SceneChange);
                break;
            case 13:
                res = new S13(Mat, physMat, this.SceneChange);
                break;
            case 14:
                res = new S14(Mat, physMat, this.SceneChange);
                break;
            case 15:
                res = new S15(Mat, physMat, this.SceneChange);
                break;
            case 16:
                res = new S16(Mat, physMat, this.SceneChange);
                break;
            case 17:
                res = new S17(Mat, physMat, this.SceneChange);
                break;
            case 18:
                res = new S18(Mat, physMat, this.SceneChange);
                break;
            case 19:
                res = new S19(Mat, physMat, this.SceneChange);
                break;
            case 20:
                res = new S20(Mat, physMat, this.SceneChange);
                break;
            case 21:
                res = new S21(Mat, physMat, this.SceneChange);
                break;
            case 22:
                res = new S22(Mat, physMat, this.SceneChange);
                break;
            case 23:
                res = new S23(Mat, physMat, this.SceneChange);
                break;
            case 24:
                res = new S24(Mat, physMat, this.SceneChange);
                break;
            case 25:
                res = new S25(Mat, physMat, this.SceneChange);
                break;
            case 26:
                res = new S26(Mat, physMat, this.SceneChange);
                break;
            case 27:
                res = new S27(Mat, physMat, this.SceneChange);
                break;
            case 28:
                res = new S28(Mat, physMat, this.SceneChange);
                break;
            case 29:
                res = new S29(Mat, physMat, this.SceneChange);
                break;
            case 30:
                res = new S30(Mat, physMat, this.SceneChange);
                break;
            case 31:
                res = new S31(Mat, physMat, this.SceneChange);
                break;
            case 32:
                res = new S32(Mat, physMat, this.SceneChange);
                break;
            case 33:
                res = new S33(Mat, physMat, this.SceneChange);
                break;
            case 34:
                res = new S34(Mat, physMat, this.SceneChange);
                break;
            case 35:
                res = new S35(Mat, physMat, this.SceneChange);
                break;
            case 36:
                res = new S36(Mat, physMat, this.SceneChange);
                break;
            case 37:
                res = new S37(Mat, physMat, this.SceneChange);
                break;
            case 38:
                res = new S38(Mat, physMat, this.SceneChange);
                break;
            case 39:
                res = new S39(Mat, physMat, this.SceneChange);
                break;
            case 40:
                res = new S40(Mat, physMat, this.SceneChange);
                break;
            case 41:
                res = new S41(Mat, physMat, this.SceneChange);
                break;
            case 42:
                res = new S42(Mat, physMat, this.SceneChange);
                break;
            case 43:
                res = new S43(Mat, physMat, this.SceneChange);
                break;
            case 44:
                res = new S44(Mat, physMat, this.SceneChange);
                break;
            case 45:
                res = new S45(Mat, physMat, this.SceneChange);
                break;
            case 46:
                res = new S46(Mat, physMat, this.SceneChange);
                break;
            case 47:
                res = new S47(Mat, physMat, this.SceneChange);
                break;
            case 48:
                res = new S48(Mat, physMat, this.SceneChange);
                break;
            case 49:
                res = new S49(Mat, physMat, this.SceneChange);
                break;
            case 50:
                res = new S50(Mat, physMat, this.SceneChange);
                break;
            case 51:
                res = new S51(Mat, physMat, this.SceneChange);
                break;
            case 52:
                res = new S52(Mat, physMat, this.SceneChange);
                break;
            case 53:
                res = new S53(Mat, physMat, this.SceneChange);
                break;
            case 54:
                res = new S54(Mat, physMat, this.SceneChange);
                break;
            case 55:
                res = new S55(Mat, physMat, this.SceneChange);
                break;
            case 56:
                res = new S56(Mat, physMat, this.SceneChange);
                break;
            case 57:
                res = new S57(Mat, physMat, this.SceneChange);
                break;
            case 58:
                res = new S58(Mat, physMat, this.SceneChange);
                break;
            case 59:
                res = new S59(Mat, physMat, this.SceneChange);
                break;
            case 60:
                res = new S60(Mat, physMat, this.SceneChange);
                break;
        }

        // res is still null when no case matched.
        return res;
    }
}
