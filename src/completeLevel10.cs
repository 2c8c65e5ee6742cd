using UnityEngine;

public class completeLevel10 : MonoBehaviour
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
    /// Destroys each woodscol object on contact; other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "woodscol")
        {
            Destroy(other.gameObject);
        }
    }
}
