using UnityEngine;

public class ItemColl : MonoBehaviour {
	private bool IsHit;
	// Use this for initialization
	void Start () 
	{
		IsHit = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only an object named exactly "ball" sets the flag. Once set, this code never clears it.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.name == "ball")
		{
			IsHit = true;
		}
	}

	public bool GetIsHit()
	{
		return IsHit;
	}
}
