/*
 * Orbits an object around a point 0.4 above its parent and keeps it facing the main camera.
 */
using System;
using UnityEngine;

public class ItemLoop : MonoBehaviour
{
	Vector3 sp;
	Vector3 axis;
	void Start () 
	{
		sp = new UnityEngine.Vector3 (0, 0.4f, 0);
		Vector2 center = UnityEngine.Random.insideUnitCircle.normalized * 0.4f;
		// Start places it at a random angle on a circle of radius 0.4, with up to 0.075 of height
		// jitter either way.
		transform.position = new UnityEngine.Vector3 (center.x, UnityEngine.Random.Range(0f,0.15f)-0.075f, center.y)+transform.parent.position+sp;
		axis = Vector3.up;
	}

	void LateUpdate ()
	{
		// Moves 120 degrees per second around the vertical axis.
		transform.RotateAround (transform.parent.position+sp, axis, 120 * Time.deltaTime);
		Debug.DrawLine (transform.parent.position+sp, transform.position, Color.red);
		transform.rotation = UnityEngine.Camera.main.transform.rotation;
	}
}
