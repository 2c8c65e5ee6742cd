/*
 * Entering "AttachCar" destroys Hide and shows show. After 45 seconds, lvlclr is shown.
 */
using UnityEngine;
using System.Collections;

public class level9AttachWatertank : MonoBehaviour
{
    public GameObject show;
    public GameObject Hide;
    public GameObject lvlclr;
    // Use this for initialization
    void Start()
    {
        show.SetActive(false);
        lvlclr.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "AttachCar")
        {
            Destroy(Hide);
            show.SetActive(true);
            // The 45 seconds count from the attach, not from the start of the level.
            StartCoroutine(wait());
        }


    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(45.0f);
        lvlclr.SetActive(true);

    }
    }
