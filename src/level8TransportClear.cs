using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level8TransportClear : MonoBehaviour
{
    public GameObject wheattruck;
    public GameObject lvlpass;
    public GameObject lvlfail;
    public GameObject loading;
    public Text text;
    public float timeLeft;
    public GameObject player;
    public bool flag;

    // Use this for initialization
    void Start()
    {
        flag = false;
        lvlpass.SetActive(false);
        lvlfail.SetActive(false);
        loading.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

        // timeLeft is set in the Inspector and counts down in seconds.
        timeLeft -= Time.deltaTime;

        if (timeLeft <= 0)
        {

            Object.Destroy(player);
            lvlfail.SetActive(true);
        }
        // The int cast truncates toward zero, so 4.9 shows as 4.
        text.text = "Time Left: " + (int)timeLeft;
    }

    void OnTriggerEnter(Collider other)
    {
        // Progress is saved only while it is at most 8; a missing key reads as 0.
        if (other.gameObject.tag == "level8Clear")
        {
            // Destroying this object stops its Update, so the countdown cannot fail the level
            // after a pass.
            Destroy(gameObject);
            lvlpass.SetActive(true);
            if (PlayerPrefs.GetInt("lvl") <= 8)
                PlayerPrefs.SetInt("lvl", 8);
        }
    }
}
