/*
 * Start hides animals and info. An "animals" object entering the trigger shows info at once; two
 * seconds later animals appears and info and st are hidden.
 */
using System.Collections;
using UnityEngine;

public class pickAnimals : MonoBehaviour
{
   public  GameObject animals;
   public GameObject info;
    /// <summary>
    /// Start does not touch st, so it keeps its scene state until hide() runs.
    /// </summary>
    public GameObject st;
    // Use this for initialization
    void Start ()
    {

        animals.SetActive(false);
        info.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
       
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "animals")
        {
            // Both coroutines start in the same frame and wait the same 2 seconds, so they finish
            // together.
            StartCoroutine(wait());
            info.SetActive(true);
            StartCoroutine(hide());
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2.0f);
        animals.SetActive(true);
    }

    IEnumerator hide()
    {
        yield return new WaitForSeconds(2.0f);
        info.SetActive(false);
        st.SetActive(false);
    }
}
