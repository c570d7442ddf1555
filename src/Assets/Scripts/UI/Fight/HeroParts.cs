/*
 * Holds the parts prefab's child objects, which Hero shows and hides.
 */
using UnityEngine;


public class HeroParts : MonoBehaviour {

	public GameObject Emoji;
	public GameObject Circle;
	public GameObject Shadow;
	public GameObject EffectRun;

}
