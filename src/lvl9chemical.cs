using UnityEngine;

public class lvl9chemical : MonoBehaviour {
	public GameObject guid;

	// Use this for initialization
	void Start () {
		// Guidance stays hidden until wheat_green cargo reaches this trigger.
		guid.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "wheat_green")
		{
			Destroy(other.gameObject);
			guid.SetActive(true);
		}
	}
}
