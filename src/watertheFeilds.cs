/*
 * An object tagged "wheat_orignal" entering the trigger is hidden and guid is shown.
 */
using UnityEngine;
using System.Collections;

public class watertheFeilds : MonoBehaviour
{
    public GameObject guid;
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
        if (other.gameObject.tag == "wheat_orignal")
        {
            other.gameObject.SetActive(false);
            // Nothing here sets guid's starting state.
            guid.SetActive(true);
          

        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1.0f);
        guid.SetActive(false);
    }
}
