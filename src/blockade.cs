using UnityEngine;

public class blockade : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Places the blockade 20 units ahead on x from the car, with a random z offset; integer
        // Random.Range gives -4 to 3.
        transform.position = new Vector3(CarMovement.instance.transform.position.x + 20, CarMovement.instance.transform.position.y, CarMovement.instance.transform.position.z + Random.Range(-4, 4));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
