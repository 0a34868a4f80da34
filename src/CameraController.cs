/*
 * Each frame the camera tracks the car's x position, shifted by xPos, while its height and depth
 * stay fixed.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public GameObject car;
    public float xPos;
    public float yPos = 8.050001f; 
    public float zPos = -9.48f;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(car.transform.position.x + xPos, yPos, zPos);
    }
}
