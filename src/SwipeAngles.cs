/*
 * Declares private angle and touch-point fields of the partial Swipe class.
 */
using UnityEngine;

public partial class Swipe
{
	float xAngle;
	float yAngle;
	float xAngTemp;
	float yAngTemp;
	Vector2 firstpoint;
	Vector2 secondpoint;
}
