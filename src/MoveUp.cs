using UnityEngine;




public class MoveUp : MonoBehaviour
{
    public GameObject car;
    bool moveUp;
    int i;
    public bool _rotate;
    // Start is called before the first frame update

    
    void Start()
    {
    }

    public void bCl()
    {
        moveUp = true;
    }

    // Update is called once per frame
    void Update()
    {

        if (_rotate)
        {
            if (CarMovement.instance.alive == true)
            {

                // Negative y torque, mirroring MoveDown.
                CarMovement.instance.rb.AddTorque(new Vector3(0.0f, -1.0f, 0.0f));
            }
        }

    }
    public void OnPress()
    {
        // Held state is cleared only by OnRelease.
        _rotate = true;

    }

    public void OnRelease()
    {
        _rotate = false;

    }
}
