using UnityEngine;

public class level9chemicalspryAttach : MonoBehaviour
{
    public GameObject show;
    public GameObject Hide;
    // Use this for initialization
    void Start()
    {
        show.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "AttachCar")
        {
            // Hide is destroyed rather than hidden, so repeated contacts only re-show show.
            Destroy(Hide);
            show.SetActive(true);
        }


    }
}
