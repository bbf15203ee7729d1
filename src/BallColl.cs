using UnityEngine;

public class BallColl : MonoBehaviour
{

    private bool IsHit;

    // Use this for initialization
    void Start()
    {
        IsHit = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders named exactly "Target" or "GTarget" count, and nothing here ever sets the
        // flag back to false.
        if (other.name == "Target" || other.name == "GTarget")
        {
            IsHit = true;
        }
    }

    public bool GetIsHit()
    {
        return IsHit;
    }
}
