using UnityEngine;

public class MoveDown : MonoBehaviour
{
    public GameObject car;
    bool moveDown;
    int i;
    public bool _rotate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void bCl()
    {
        moveDown = true;
    }
    // Update is called once per frame
    void Update()
    {
        if (_rotate)
        {
            // Torque is applied only while the car is alive and the button is held.
            if (CarMovement.instance.alive == true)
            {
                
                // Positive y torque; MoveUp applies the opposite sign.
                CarMovement.instance.rb.AddTorque(new Vector3(0.0f, 1.0f, 0.0f));
            }
        }
    }

    public void OnPress()
    {
        _rotate = true;
   
    }

    public void OnRelease()
    {
        _rotate = false;
 
    }
}
