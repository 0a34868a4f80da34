using UnityEngine;
using UnityEngine.SceneManagement;
public class restartScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Restart()
    {
        // Reloads the scene by fixed name, resetting all scene state.
        SceneManager.LoadScene("SampleScene");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
