/*
 * Scales obj so its sprite spans widthRatio of the orthographic camera's visible width, for
 * example 0.5 for half. The y axis uses the same factor, which keeps the aspect ratio.
 */
using UnityEngine;

public class ScaleSprite 
{
	public static void Scale(GameObject obj,float widthRatio)
	{
		SpriteRenderer sr = obj.GetComponent<SpriteRenderer> ();
		float worldScreenHeight = Camera.main.orthographicSize * 2;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		float spriteWidth = worldScreenWidth * widthRatio;

		obj.transform.localScale = new Vector3 (
			spriteWidth / sr.sprite.bounds.size.x,
			spriteWidth / sr.sprite.bounds.size.x,
			1);
	}

}
