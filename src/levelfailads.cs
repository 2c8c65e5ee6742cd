using UnityEngine;

public class levelfailads : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Start runs once per component, so the fail advert shows when this object first becomes
		// active.
		AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
