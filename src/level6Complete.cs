using UnityEngine;

public class level6Complete : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    /// <summary>
    /// Removes the level6_end marker when this collider reaches it.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "level6_end")
        {
            Destroy(other.gameObject);
        }
    }

}
