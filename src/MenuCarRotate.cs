using UnityEngine;

public class MenuCarRotate : MonoBehaviour
{
    public float pos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
            // Rotates one degree per frame, so spin speed depends on frame rate.
            transform.Rotate(new Vector3(0, 1, 0));
    }
}
