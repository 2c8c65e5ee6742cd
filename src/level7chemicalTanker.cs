using UnityEngine;

public class level7chemicalTanker : MonoBehaviour
{

    public GameObject hide;
    public GameObject show;
    // Use this for initialization
    void Start ()
    {
        show.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "AttachCar")
        {
            // Destroy takes effect at the end of the frame, so the tanker model below is still
            // shown.
            Destroy(gameObject);
            show.SetActive(true);
        }
    }
}
