using UnityEngine;

public class LineCollAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        // This matches the name DrawBall gives every ball, so other colliders make no sound.
        if(coll.collider.name == "ball")
        {
            Audio.GetInstance().PlaySFX(Audio.SFX.BallRebound);
        }
    }
}
