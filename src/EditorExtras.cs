/*
 * Gives an editor line a thin trigger polygon along its segment so that the line can be picked.
 * SetLineSelectCollider reads both endpoints from DLD, which must be assigned before the call.
 */
using UnityEngine;

public class EditorExtras : MonoBehaviour {

    public DrawLineDir DLD = null;
    public DrawItem DI = null;
    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {
	
	}

    /// <summary>
    /// Rebuilds the band from DLD's current endpoints, so calling it again after the points move
    /// reshapes the same collider.
    /// </summary>
    public void SetLineSelectCollider()
    {
        PolygonCollider2D coll = gameObject.GetComponent<PolygonCollider2D>();

        // The collider is created only on the first call and is made a trigger, so it reports
        // overlaps without pushing bodies.
        if(coll == null)
        {
            gameObject.AddComponent<PolygonCollider2D>();
            coll = gameObject.GetComponent<PolygonCollider2D>();
            coll.isTrigger = true;
        }

        // Each branch starts at the upper endpoint and offsets corners by 0.1 diagonally, across
        // the slope; e.g. (0,1) to (2,0) gives (-0.1,0.9), (0.1,1.1), (2.1,0.1), (1.9,-0.1).
        Vector2[] path = new Vector2[4];

        //straight line
        if (DLD.GetPoint1().y >= DLD.GetPoint2().y)
        {
            if (DLD.GetPoint1().x <= DLD.GetPoint2().x)
            {
                path[0] = new Vector2(DLD.GetPoint1().x - 0.1f, DLD.GetPoint1().y - 0.1f);
                path[1] = new Vector2(DLD.GetPoint1().x + 0.1f, DLD.GetPoint1().y + 0.1f);
                path[2] = new Vector2(DLD.GetPoint2().x + 0.1f, DLD.GetPoint2().y + 0.1f);
                path[3] = new Vector2(DLD.GetPoint2().x - 0.1f, DLD.GetPoint2().y - 0.1f);
            }
            else
            {
                path[0] = new Vector2(DLD.GetPoint1().x -0.1f, DLD.GetPoint1().y + 0.1f);
                path[1] = new Vector2(DLD.GetPoint1().x + 0.1f, DLD.GetPoint1().y - 0.1f);
                path[2] = new Vector2(DLD.GetPoint2().x + 0.1f, DLD.GetPoint2().y - 0.1f);
                path[3] = new Vector2(DLD.GetPoint2().x - 0.1f, DLD.GetPoint2().y + 0.1f);
            }
        }
        else
        {
            //reversed
            if(DLD.GetPoint1().x > DLD.GetPoint2().x)
            {
                // When point 2 is higher, the same layouts are used with the endpoints swapped.
                path[0] = new Vector2(DLD.GetPoint2().x - 0.1f, DLD.GetPoint2().y - 0.1f);
                path[1] = new Vector2(DLD.GetPoint2().x + 0.1f, DLD.GetPoint2().y + 0.1f);
                path[2] = new Vector2(DLD.GetPoint1().x + 0.1f, DLD.GetPoint1().y + 0.1f);
                path[3] = new Vector2(DLD.GetPoint1().x - 0.1f, DLD.GetPoint1().y - 0.1f);
            }
            else
            {
                path[0] = new Vector2(DLD.GetPoint2().x - 0.1f, DLD.GetPoint2().y + 0.1f);
                path[1] = new Vector2(DLD.GetPoint2().x + 0.1f, DLD.GetPoint2().y - 0.1f);
                path[2] = new Vector2(DLD.GetPoint1().x + 0.1f, DLD.GetPoint1().y - 0.1f);
                path[3] = new Vector2(DLD.GetPoint1().x - 0.1f, DLD.GetPoint1().y + 0.1f);
            }
        }
        coll.SetPath(0, path);
    }
}
