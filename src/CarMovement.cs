using UnityEngine;

public class CarMovement : MonoBehaviour
{
    public static CarMovement instance;
    public Rigidbody rb;
    public bool alive = true;

    void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Drives along the heading, so the buttons' torque steers it.
        if (alive)
            rb.velocity = transform.forward * 20;
    }
}
