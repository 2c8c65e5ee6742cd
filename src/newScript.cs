using UnityEngine;
using UnityEngine.SceneManagement;


public class newScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Takes a build-settings index, and the scene loads in the background.
    /// </summary>
    public void LoadLevel(int level)
    {
        SceneManager.LoadSceneAsync(level);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
