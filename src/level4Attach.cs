using UnityEngine;
using UnityStandardAssets.Effects;
using UnityEngine.SceneManagement;

public class level4Attach : MonoBehaviour
{
    public GameObject show;
    public GameObject Hide;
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
        
            // On attach the models swap; Hide is destroyed, so it cannot be brought back.
            Destroy(Hide);
            show.SetActive(true);
        }


    }
}
