using UnityEngine;

public class breakjoint : MonoBehaviour {
	public GameObject node;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Hides node rather than destroying it, so it can be reactivated later.
	/// </summary>
	public void breakff(){
		node.SetActive(false);
	}
}
