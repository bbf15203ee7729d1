/*
 * Abstract base for scene items. It creates a GameObject with a SpriteRenderer, lets the subclass
 * draw it, then adds a trigger BoxCollider2D and an ItemColl that records ball hits.
 */
using UnityEngine;

public abstract class Items  
{
	public DrawDescr DrawDesc;
	protected GameObject obj;

	protected abstract void Draw(DrawDescr dd,Material mat,object Extra = null);
	public abstract object Effect();

	public Items(DrawDescr dd,Material mat,object Extra = null)
	{
		obj = new GameObject();
		obj.AddComponent<SpriteRenderer>();
		
		// centx and centy are screen fractions, so 0.5, 0.5 maps to the screen centre.
		Vector3 vec = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width * dd.centx,Screen.height * dd.centy,0));
		vec.z = 0;
		obj.transform.position = vec;
		Draw(DrawDesc,mat,Extra);

		obj.AddComponent<BoxCollider2D>();
		obj.GetComponent<BoxCollider2D>().isTrigger = true;

		obj.AddComponent<ItemColl>();
	}

	public bool GetIsHit()
	{
		return obj.GetComponent<ItemColl>().GetIsHit();
	}

	public void Destroy()
	{
		MonoBehaviour.Destroy(obj);
	}

	public GameObject GetGameObject()
	{
		return obj;
	}
}
