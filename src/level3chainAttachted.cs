/*
 * Entering "AttachCar" destroys Hide and shows show. levelpass runs on its own timer and does not
 * depend on the attachment.
 */
using System.Collections;
using UnityEngine;
using UnityStandardAssets.Effects;
using UnityEngine.SceneManagement;

public class level3chainAttachted : MonoBehaviour
{
    public GameObject show;
    public GameObject Hide;
    public GameObject levelpass;
    // Use this for initialization
    void Start()
    {
        show.SetActive(false);
        levelpass.SetActive(false);
    }

    // Update is called once per frame
    void Update ()
    {
        // A new 20-second wait starts every frame, so levelpass turns on about 20 seconds after
        // the first Update and again on each later frame.
        StartCoroutine(wait());

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "AttachCar")
        {

            Destroy(Hide);
            show.SetActive(true);
          
        }

    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(20.0f);
        levelpass.SetActive(true);
    }
  
}
