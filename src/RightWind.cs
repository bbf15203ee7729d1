/*
 * A pickup shown with the "iconright" sprite; its effect gives the ball a sudden rightward push
 * and tints its LineRenderer pale green.
 */
using UnityEngine;

public class RightWind : Items {

    public RightWind(DrawDescr dd, Material mat)
        :base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, object Extra = null)
    {
        obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconright");
        ScaleSprite.Scale(obj, 0.04f);
    }

    public override object Effect()
    {
        // An impulse of 5 changes the velocity at once by 5 divided by the ball's mass; the
        // half-white blend is (0.5, 1, 0.5).
        GameObject.Find("ball").GetComponent<Rigidbody2D>().AddForce(new Vector2(5f, 0f), ForceMode2D.Impulse);
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.green, Color.white, 0.5f), Color.Lerp(Color.green, Color.white, 0.5f));
        return null;
    }
}
