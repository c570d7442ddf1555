/*
 * Serializable pairing of a UI flag with its prefab, editable in the Unity inspector.
 */
using UnityEngine;

[System.Serializable]
public class UIData
{
    public UIConst.UIflag UIFlag;
    public GameObject UIPrefab;
}
