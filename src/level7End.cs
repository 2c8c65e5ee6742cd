using UnityEngine;

public class level7End : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Removes only objects tagged level7_end; this trigger object itself stays in the scene.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "level7_end")
		{
			Destroy(other.gameObject);
		}
	}
}
