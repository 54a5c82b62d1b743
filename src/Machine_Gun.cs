/*
 * Spins two objects about their z axis, ramping speed up while the manager's FireBulley component
 * reports firing and winding it down otherwise.
 */
using UnityEngine;

public class Machine_Gun : MonoBehaviour {

    float RotationSpeed;

    public GameObject RotationObject;
    public GameObject RotationObject1;
    public GameObject GameManagerObject;

    public float RotationSpeedMax = 400;
    public float RotationSpeedIncreaseValue = 10;

	// Use this for initialization
	void Start ()
    {
        RotationSpeed = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (GameManagerObject.GetComponent<FireBulley>().fire)
        {
            // Speed grows by the step each frame until it reaches the cap, then is clamped to the
            // maximum.
            if (RotationSpeed < RotationSpeedMax)
                RotationSpeed = RotationSpeed + RotationSpeedIncreaseValue + Time.deltaTime;
            else
                RotationSpeed = RotationSpeedMax;
        }  else if (RotationSpeed > RotationSpeedIncreaseValue)
            RotationSpeed = RotationSpeed - RotationSpeedIncreaseValue + Time.deltaTime;
        else
            RotationSpeed = 0;

        // Rotate takes degrees, so at speed 400 and 60 frames per second each object turns about
        // 6.7 degrees per frame.
        RotationObject.transform.Rotate(new Vector3(0, 0, Time.deltaTime * RotationSpeed));
        RotationObject1.transform.Rotate(new Vector3(0, 0, Time.deltaTime * RotationSpeed));
	}
}
