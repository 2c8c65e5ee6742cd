/*
 * When an object tagged "pulledTractor" enters this trigger, both that object and this one are
 * deactivated.
 */
using UnityEngine;

public class NodeConnectScript : MonoBehaviour
{
    public Joint thejoin;
    public GameObject player;
	// Use this for initialization
	void start ()
    {
        
	}
	
	void OnTriggerEnter (Collider other)
    {
	    if (other.tag == "pulledTractor")
        {
            other.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
	}
}
