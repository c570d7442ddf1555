/*
 * Unity component for a tab button: setting the write-only pressState flag shows the selected
 * overlay when true and hides it when false.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneVo;
using static CsNetwork.Player;
using CsNetwork;
using static CsNetwork.Mission;

public class MainTabItem : MonoBehaviour
{
    public RectTransform normal;
    public RectTransform selected;

    public bool pressState {
        set {
            if (value) {
                selected.gameObject.SetActive (true);
            } else {
                selected.gameObject.SetActive (false);
            }

        }
    }

}
