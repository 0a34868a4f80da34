/*
 * Turns car1 about its y axis while the left mouse button is held. btnClick stores btn as the
 * direction: 1 turns one way, 2 turns the other.
 */
using UnityEngine;

public class buttonScript : MonoBehaviour
{
    public GameObject car1;

    private float rot;
    public int btn = 1;
    int move;
    public void btnClick()
    {
        move = btn;
        // Unless a hold has already built up rot, rot is 0 here and this call leaves the car
        // unturned.
        car1.transform.Rotate(0, rot, 0);
        

    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // move keeps its value after btnClick, and any value other than 1 or 2 disables turning.
        if(move == 1)
        {
            if (Input.GetMouseButton(0))
            {

                if (move == 1)
                {
                    // The step grows by 0.01 each held frame (0.01, then 0.02, and so on), so the
                    // turn speeds up until the button is released and rot resets to 0.
                    rot += 0.01f;

                    car1.transform.Rotate(0, rot, 0);
                }
            }
            else
                rot = 0;
        }
        else
        {
            if(move == 2)
            {
                if (Input.GetMouseButton(0))
                {
                    Debug.Log(move);
                    if (move == 2)
                    {
                        rot -= 0.01f;

                        car1.transform.Rotate(0, rot, 0);
                    }
                }
                else
                    rot = 0;
            }
        }

    }
}
