using UnityEngine;

public class level9End : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Removes only objects tagged level9_end; this trigger object itself stays in the scene.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "level9_end")
		{
			Destroy(other.gameObject);
		}
	}
}
