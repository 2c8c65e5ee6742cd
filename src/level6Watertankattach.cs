using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class level6Watertankattach : MonoBehaviour
{

    public GameObject hide;
    public GameObject show;
    public GameObject celear;

    // Use this for initialization
    void Start ()
    {
        // The attached tank model and the clear panel both start hidden.
        show.SetActive(false);
        celear.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "AttachCar")
        {
            StartCoroutine(waits());
            // Only the loose model is destroyed; destroying this object would end waits() with it.
            Destroy(hide);
            show.SetActive(true);
           
        }
 
    }
    IEnumerator waits()
    {
        
        yield return new WaitForSeconds(10.0f);
        celear.SetActive(true);

    }

}
