/*
 * Builds a physics ball from screen fractions. DrawNewBall adds the collider, the rigidbody, the
 * outline renderer and BallColl. build then turns the radius fraction into world units and uses it
 * for both the collider radius and a 64-point circle outline. AdjustBallRadius reruns build on an
 * existing ball, so its outline and collider keep the same size.
 */
using UnityEngine;

public class DrawBall
{
    public static GameObject DrawNewBall(float posx, float posy, float radius, float mass, Material mat)
    {
        GameObject ball = new GameObject();
        // LineColl and LineCollAudio react only to colliders whose object is named "ball".
        ball.name = "ball";
        ball.AddComponent<BallColl>();
        ball.AddComponent<LineRenderer>();
        ball.AddComponent<CircleCollider2D>();
        ball.AddComponent<Rigidbody2D>();

        CircleCollider2D coll = ball.GetComponents<CircleCollider2D>()[0];
        Rigidbody2D rb = ball.GetComponents<Rigidbody2D>()[0];
        rb.mass = mass;

        rb.collisionDetectionMode = CollisionDetectionMode2D.Continuous;

        LineRenderer line = ball.GetComponents<LineRenderer>()[0];

        build(radius, line, coll, mat);

        Vector3 v = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * posx, Screen.height * posy, 0));
        ball.transform.position = new Vector3(v.x, v.y, 0);
        return ball;
    }

    public static void AdjustBallRadius(GameObject ball, float radius, Material mat)
    {
        LineRenderer line = ball.GetComponent<LineRenderer>();
        CircleCollider2D coll = ball.GetComponent<CircleCollider2D>();

        build(radius, line, coll, mat);
    }

    private static void build(float radius, LineRenderer line, CircleCollider2D coll, Material mat)
    {
        line.SetVertexCount(0);
        line.material = mat;

        // This is the width of radius*Screen.width pixels in world units, taken as the x
        // difference of two converted points; e.g. radius 0.05 on a 1000-pixel-wide screen
        // measures 50 pixels.
        float rad = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * radius, 0, 0)).x - Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x;
        coll.radius = rad;
        line.SetColors(Color.white, Color.white);
        line.SetWidth(0.1f, 0.1f);

        int cnt = 64;

        line.SetVertexCount(cnt);
        // Local-space points keep the outline centred on the ball as its transform moves.
        line.useWorldSpace = false;
        // The bound runs just past 2π so the ring closes; stepping 0.1 from 0 to 6.3 gives 64
        // points, matching cnt.
        float pi = 2 * Mathf.PI + 0.1f;
        int i = 0;
        for (float theta = 0.0f; theta < pi; theta += 0.1f)
        {
            float x = rad * Mathf.Cos(theta);
            float y = rad * Mathf.Sin(theta);
            Vector3 pos = new Vector3(x, y, 0);
            line.SetPosition(i, pos);
            i++;
        }
    }

}
