/*
 * Drives this vehicle from cross-platform input axes and deletes any object tagged "feild" it
 * touches. Start caches the Rigidbody and hides the object tagged "cuttedwheat". Update then rolls
 * the vehicle around its Z axis and moves it along local Y each frame.
 */
using System.Collections;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class MoveHarvesterMove : MonoBehaviour
{
    public float speed = 0.5f;
    public float turn = 0.5f;
    public Rigidbody harvester;
    public GameObject wheat_particals;
    public GameObject wheatPlatform;
	// Use this for initialization
	void Start ()
    {
        harvester = GetComponent<Rigidbody>();
        wheat_particals = GameObject.FindGameObjectWithTag("cuttedwheat");
        wheat_particals.SetActive(false);
      
    }
	
	// Update is called once per frame
	void Update ()
    {
        // This local shadows the turn field, so the field's value plays no part in rotation.
        float turn = CrossPlatformInputManager.GetAxis("HorizontalT");
        float verticaltran = CrossPlatformInputManager.GetAxis("Vertical");
        transform.rotation *= Quaternion.Euler(new Vector3(0, 0, turn));
            // The move has no deltaTime scaling, so it is per frame: Vertical = 1 with speed 0.5
            // moves 0.5 units per frame along local -Y.
            harvester.transform.Translate(0, -verticaltran * speed, 0);


    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "feild")
        {
            Destroy(other.gameObject);
        }
    }
    IEnumerator stop()
    {
        yield return new WaitForSeconds(20.0f);
        wheat_particals.SetActive(false);
        
    }
}
