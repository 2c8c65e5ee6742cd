/*
 * Moves Body along its local axes while W or S is held, at one unit per second, and spins the two
 * rear wheels to match.
 */
using UnityEngine;

public class TestCarControl : MonoBehaviour
{
    public GameObject Body;
    public GameObject RarewheelLeft;
    public GameObject RarewheelRight;
 
    public GameObject FrontwheelLeft;
    public GameObject FrontwheelRight;
 
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Both keys are checked on their own, so holding W and S together cancels the movement and
        // the wheel spin.
        if (Input.GetKey("w"))
        {
            Body.transform.Translate(Vector3.forward * Time.deltaTime);
            // Fifty times deltaTime is 50 degrees per second about local X; at 60 fps that is
            // about 0.83 degrees per frame.
            RarewheelLeft.transform.Rotate(Time.deltaTime*50, 0, 0);
            RarewheelRight.transform.Rotate(Time.deltaTime * 50, 0, 0);
        }
        if (Input.GetKey("s"))
        {
            Body.transform.Translate(Vector3.back * Time.deltaTime);
            RarewheelLeft.transform.Rotate(-Time.deltaTime * 50, 0, 0);
            RarewheelRight.transform.Rotate(-Time.deltaTime * 50, 0, 0);
        }
    }
}
