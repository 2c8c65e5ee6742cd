/*
 * Start shows hide and hides show and gameover. A "woodscol" object entering the trigger shows
 * gameover at once, and two seconds later show and hide swap.
 */
using UnityEngine;
using System.Collections;

public class level10Woods : MonoBehaviour
{
    public GameObject hide;
    public GameObject show;
    public GameObject gameover;
	// Use this for initialization
	void Start ()
    {
        hide.SetActive(true);
        show.SetActive(false);
        gameover.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "woodscol")
        {
            // StartCoroutine returns at the first yield, so gameover below turns on this frame,
            // before the 2-second swap.
            StartCoroutine(wait());
            gameover.SetActive(true);
        }
    }


    IEnumerator wait()
    {
        yield return new WaitForSeconds(2.0f);
        show.SetActive(true);
        hide.SetActive(false);
      

    }

}
