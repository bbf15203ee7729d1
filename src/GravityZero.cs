/*
 * A pickup shown with the "iconrandom" sprite; its effect sets the ball's gravity scale to zero
 * and colors its LineRenderer orange.
 */
using UnityEngine;

public class GravityZero : Items {

    public GravityZero(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, object Extra = null)
    {
        obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconrandom");
        ScaleSprite.Scale(obj, 0.04f);
    }

    public override object Effect()
    {
        // This assigns rather than scales, so earlier gravity pickups are discarded, and later Inc
        // or Dec pickups leave it at zero.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale = 0f;
        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.Lerp(Color.red, Color.yellow, 0.5f), Color.Lerp(Color.red, Color.yellow, 0.5f));
        return null;
    }

}
