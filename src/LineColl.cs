/*
 * Tracks hits on a breakable line: each collision with an object named "ball" lowers Health, and
 * ManageHealth then recolours the line or destroys it.
 */
using UnityEngine;

public class LineColl : MonoBehaviour {

    public int Health = 4;

    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update () {
	
	}

    public void ManageHealth()
    {
        // Health 4 to 1 runs green, yellow, the yellow-red midpoint, then red; at 0 the object is
        // destroyed, and any other value leaves the colour as it is. With the default of 4, the
        // fourth ball hit destroys the line.
        switch (Health)
        {
            case 4:
                gameObject.GetComponent<LineRenderer>().SetColors(Color.green, Color.green);
                break;
            case 3:
                gameObject.GetComponent<LineRenderer>().SetColors(Color.yellow, Color.yellow);
                break;
            case 2:
                gameObject.GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.yellow, Color.red, 0.5f), Color.Lerp(Color.yellow, Color.red, 0.5f));
                break;
            case 1:
                gameObject.GetComponent<LineRenderer>().SetColors(Color.red, Color.red);
                break;
            case 0:
                Destroy(gameObject);
                break;
        }
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.collider.name == "ball")
        {
            Health--;
            ManageHealth();
        }
    }
}
