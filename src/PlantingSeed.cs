/*
 * Entering a "planting" trigger hides that object, shows the ended object and saves level progress
 * in the PlayerPrefs key "lvl".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlantingSeed : MonoBehaviour
{
    public GameObject ended;
	// Use this for initialization
	void Start ()
    {
        ended.SetActive(false);
    }

	// Update is called once per frame
	void Update ()
    {

	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "planting")
        {
            other.gameObject.SetActive(false);
            ended.SetActive(true);

            Scene scene = SceneManager.GetActiveScene();
            // Other scene names leave "lvl" as it was; these writes do not compare against the
            // stored value.
            if (scene.name == "Level_3")
            {
                PlayerPrefs.SetInt("lvl",3);
            }
            if (scene.name == "Level_4")
            {
                PlayerPrefs.SetInt("lvl",4);
            }
        }
    }
}
