/*
 * Counts timeLeft down each frame and shows it in text; at zero it destroys player, shows lvlfail,
 * hides pausebtn and requests a fail ad. Touching a "Level2Clear" trigger instead shows lvlpass
 * and stores progress under the "lvl" key.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lvl2clear : MonoBehaviour {
	public GameObject wheattruck;
	public GameObject lvlpass;
	public GameObject lvlfail;
	public GameObject loading;
	public GameObject pausebtn;
	public GameObject player;
	public bool flag;
	public Text text;
	public float timeLeft;
	// Use this for initialization
	void Start () {
		flag=false;
		lvlpass.SetActive(false);
		lvlfail.SetActive(false);
		loading.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;
		// Checking lvlfail keeps this from rerunning on later frames while the fail panel stays
		// shown.
		if (timeLeft <= 0 && !lvlfail.activeSelf)
        {
			Destroy(player);
			lvlfail.SetActive(true);
			pausebtn.SetActive(false);
			flag = true;
		
        }
        // The cast truncates, so 4.7 shows 4.
        text.text = "Time Left: " + (int)timeLeft;
		if (flag) {
			AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
			flag=false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Level2Clear")
		{
			Destroy(this.gameObject);
			wheattruck.SetActive(false);
			lvlpass.SetActive(true);

			Scene scene = SceneManager.GetActiveScene();
			// Only raises the stored level: a saved 1 becomes 2, a saved 5 stays.
			if(scene.name=="2" && PlayerPrefs.GetInt("lvl")<=2){
				Debug.Log("yes");
				PlayerPrefs.SetInt("lvl",2);
			}
			if(scene.name=="10" && PlayerPrefs.GetInt("lvl")<=10){
					PlayerPrefs.SetInt("lvl",10);
			}

		}
	}
}
