/*
 * A pickup shown with the "iconheavy" sprite; its effect multiplies the ball's gravity scale by
 * five and colors its LineRenderer gray.
 */
using UnityEngine;

public class GravityInc : Items {

    public GravityInc(DrawDescr dd, Material mat)
        :base (dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, object Extra = null)
    {
        obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconheavy");
        ScaleSprite.Scale(obj, 0.04f);
    }

    public override object Effect()
    {
        // Compounds with other gravity items: after one GravityDec, this brings the scale back to
        // about its start value.
        GameObject.Find("ball").GetComponent<Rigidbody2D>().gravityScale *= 5f;

        GameObject.Find("ball").GetComponent<LineRenderer>().SetColors(Color.gray, Color.gray);
        return null;
    }
}
