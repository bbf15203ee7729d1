/*
 * A pickup item shown with the "iconbomb" sprite at scale 0.04; its effect destroys the scene
 * object named "ball", and PlayScene then plays the bomb sound and explosion.
 */
using UnityEngine;

public class Bomb : Items{

    public Bomb(DrawDescr dd, Material mat)
        : base(dd, mat)
    {

    }

    protected override void Draw(DrawDescr dd, Material mat, object Extra = null)
    {
        obj.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("iconbomb");
        ScaleSprite.Scale(obj, 0.04f);
    }
	
	public override object Effect()
    {
        GameObject ball = GameObject.Find("ball");

        if (ball != null)
        {
            Object.Destroy(ball);
        }

        return null;
    }
}
