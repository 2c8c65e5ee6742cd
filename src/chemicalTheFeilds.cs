using UnityEngine;

public class chemicalTheFeilds : MonoBehaviour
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
    /// Destroys any wheat_green object this collider passes through; other tags are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "wheat_green")
        {
            Destroy(other.gameObject);
        }
    }
}
