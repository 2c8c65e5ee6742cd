/*
 * Runs a level countdown and shows the remaining whole seconds. Expiry destroys the player, shows
 * the fail panel and sets flag so the fail ad is requested once. An "animals" object entering the
 * trigger passes the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class level5Clear : MonoBehaviour
{

    public float timeLeft;
    public GameObject lvlpass;
    public GameObject lvlfail;
    public GameObject loading;
    public Text text;
    public GameObject player;
    public bool flag;
    // Use this for initialization
    void Start ()
    {
        flag = false;
        lvlpass.SetActive(false);
        lvlfail.SetActive(false);
        loading.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        
        timeLeft -= Time.deltaTime;

        // Checking both panels means failure fires only once and never after a pass.
        if (timeLeft <= 0 && !lvlpass.activeSelf && !lvlfail.activeSelf)
        {

            Object.Destroy(player);
            lvlfail.SetActive(true);
            flag = true;
        }
        // The int cast truncates toward zero: 3.7 shows 3, and -0.4 after expiry shows 0.
        text.text = "Time Left: " + (int)timeLeft;

        // flag is set and then cleared in the same Update, so each failure makes one ad call.
        if (flag)
        {
            AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
            flag = false;
        }
    }
  

        void OnTriggerEnter(Collider other)
    {
        // Progress is saved only while it is at most 5; GetInt returns 0 for a missing key.
        if (other.gameObject.tag == "animals")
        {
            lvlpass.SetActive(true);
            Destroy(other.gameObject);
            // Progress is saved only while it is at most 5.
            if (PlayerPrefs.GetInt("lvl")<=5)
                PlayerPrefs.SetInt("lvl", 5);
        }
    }
}
