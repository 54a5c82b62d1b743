using UnityEngine;
using ControlFreak2;

public class FireBulley : MonoBehaviour {

	// True while the fire button of the touch controls is held; Machine_Gun reads it each frame.
	public bool fire;

	void Update () {
		fire = CF2Input.GetButton("Fire1");
	}
}
