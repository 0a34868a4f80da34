/*
 * Calling ChangeSc replaces the current scene with the one named in sceneToLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScene : MonoBehaviour
{
    public string sceneToLoad = "SampleScene";
    public void ChangeSc()
    {
        SceneManager.LoadScene(sceneToLoad);
    }
}
