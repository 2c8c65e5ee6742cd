using UnityEngine;
using System.Collections;

public class yeildreturn : MonoBehaviour
{
    public GameObject wheat;

    // Use this for initialization
    void Start ()
    {

        // The wheat object is hidden as soon as this component starts.
        wheat.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        StartCoroutine(fade());
	}

    IEnumerator fade()
    {
        yield return new WaitForSeconds(6.0f);
    }

}
