/*
 * A pickup shown with the "iconlight" sprite; its effect divides the ball's gravity scale by five
 * and colors its LineRenderer green.
 */
using UnityEngine;

public class GravityDec : Items 
{
    public GravityDec(DrawDescr dd, Material mat)
        :base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, object Extra = null)
    {
        obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconlight");
        ScaleSprite.Scale(obj, 0.04f);
    }

    public override object Effect()
    {
        // Repeated pickups compound: two of them leave 1/25 of the starting gravity.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale /= 5f;

        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.green, Color.green);
        return null;
    }

    
}
