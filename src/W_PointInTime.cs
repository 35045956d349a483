/*
 * Pairs a position with a rotation as a plain object.
 */
using UnityEngine;

public class W_PointInTime
{
	public Vector3 position;
	public Quaternion rotation;

	public W_PointInTime (Vector3 _position, Quaternion _rotation) {
		position = _position;
		rotation = _rotation;
	}

}
