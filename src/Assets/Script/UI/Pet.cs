/*
 * A MonoBehaviour whose single render method has an empty body.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Pet : MonoBehaviour {

    public Pet () {}

    private void render (Hashtable data) {
        
    }
}
