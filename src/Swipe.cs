/*
 * Rotates the object by dragging the first touch, adding the drag since touch start to the angles
 * saved then.
 */
using UnityEngine;
using ControlFreak2;

[System.Serializable]

public partial class Swipe : MonoBehaviour
{
	public void Start ()
	{
		xAngle=0;
		yAngle=0;
		transform.rotation=Quaternion.Euler(yAngle,xAngle,0);
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if (CF2Input.touchCount>0) {
			if(CF2Input.GetTouch(0).phase==TouchPhase.Began)
			{
				firstpoint =CF2Input.GetTouch(0).position;
				xAngTemp=xAngle;yAngTemp=yAngle;
			}
			if(CF2Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				secondpoint =CF2Input.GetTouch(0).position;
				// A full-width drag adds 180 degrees of yaw; 540 px on a 1080 px screen adds 90.
				xAngle=xAngTemp+(secondpoint.x-firstpoint.x)*180/Screen.width;
				// A full-height upward drag subtracts 90 degrees of pitch.
				yAngle=yAngTemp-(secondpoint.y-firstpoint.y)*90/Screen.height;
				transform.rotation=Quaternion.Euler(yAngle,xAngle,0);
			}
		}
	}

}
