using UnityEngine;

public class GlobalDb : MonoBehaviour
{
    public static GlobalDb instance;
    public int points;

    void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        points++;
    }
}
