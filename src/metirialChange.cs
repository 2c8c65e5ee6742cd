using UnityEngine;

public class metirialChange : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Clears feild pieces on contact, the same tag the harvester removes.
        if (other.gameObject.tag == "feild")
        {
            Destroy(other.gameObject);
        }

    }
}
