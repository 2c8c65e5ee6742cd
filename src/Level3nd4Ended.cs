using UnityEngine;
using System.Collections;

public class Level3nd4Ended : MonoBehaviour
{
    public GameObject levelpass;
    // Use this for initialization
    void Start ()
    {
        // The pass panel starts hidden; end() turns it on after five seconds.
        levelpass.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        StartCoroutine(end());
	}

    IEnumerator end()
    {
        yield return new WaitForSeconds(5.0f);
        levelpass.SetActive(true);

    }

}
