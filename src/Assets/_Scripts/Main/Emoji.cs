/*
 * Keeps this object turned to face the camera every frame.
 */
using UnityEngine;

public class Emoji : MonoBehaviour
{
	private void LateUpdate()
	{
		base.transform.rotation = Camera.main.transform.rotation;
	}
}
