/*
 * Wraps one line segment as a GameObject with a LineRenderer, an EdgeCollider2D and collision
 * audio, plus LineColl damage tracking when the segment is breakable. The segment starts collapsed
 * at point1. DrawL stretches the renderer and collider to point2, and CleanL collapses them again.
 * SetPoint1 and SetPoint2 only change the stored ends until one of those methods or ResetCollider
 * runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class DrawLineDir : DrawLineBase
{
    private const float lineWidth = 0.1f;

    private Vector3 point1;
    private Vector3 point2;

    private LineRenderer line;
    private EdgeCollider2D coll;

    private GameObject obj;
    public  DrawLineDir(Vector3 pt1, Vector3 pt2, Material mat, PhysicsMaterial2D physMat, bool IsBreakable, int health = 4)
    {
        obj = new GameObject();
        obj.name = "lineDir";

        obj.AddComponent<LineRenderer>();
        obj.AddComponent<EdgeCollider2D>();
        obj.AddComponent<LineCollAudio>();

        line = obj.GetComponents<LineRenderer>()[0];
        coll = obj.GetComponents<EdgeCollider2D>()[0];
        // Breakable lines take their colour from LineColl's health, so the white default is set
        // only for the other kind.
        if (IsBreakable)
        {
            obj.AddComponent<LineColl>();
            obj.GetComponent<LineColl>().Health = health;
            obj.GetComponent<LineColl>().ManageHealth();
        }
        else
        {
            line.SetColors(Color.white, Color.white);
        }
        coll.sharedMaterial = physMat;

        point1 = pt1;
        point2 = pt2;


        line.SetWidth(lineWidth, lineWidth);

        line.material = mat;

        line.SetPosition(0, point1);
        // With both ends at point1 the line has zero length until DrawL is called.
        line.SetPosition(1, point1);              
    }

    public bool DrawL()
    {
        // Unity's overloaded null test is true once the object has been destroyed, e.g. by
        // LineColl at zero health, so both calls then do nothing.
        if (line != null)
        {
            line.SetPosition(1, point2);
            alterCollider(point2.x, point2.y);
        }
        return true;
    }

    public bool CleanL()
    {
        if (line != null)
        {
            line.SetPosition(1, point1);
            alterCollider(point1.x, point1.y);
        }
        return true;
    }

    private void alterCollider(float x, float y)
    {
        List<Vector2> list = new List<Vector2>();
        // Adding the Vector3 point1 to a Vector2 list drops its z.
        list.Add(point1);
        list.Add(new Vector2(x, y));
        coll.points = list.ToArray();
    }

    public void ResetCollider()
    {
        List<Vector2> list = new List<Vector2>();
        list.Add(point1);
        list.Add(point2);
        coll.points = list.ToArray();
    }

    public void destroy()
    {
        GameObject.Destroy(obj);
    }

    public GameObject GetGameObject()
    {
        return obj;
    }

    public Vector3 GetPoint1()
    {
        return point1;
    }

    public Vector3 GetPoint2()
    {
        return point2;
    }

    public void SetPoint1(Vector3 po)
    {
        point1 = po;
    }

    public void SetPoint2(Vector3 po)
    {
        point2 = po;
    }
}
