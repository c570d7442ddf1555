/*
 * Shows a short-lived text popup. Show first closes any popup it marked as showing, then opens the
 * Tip panel, sets its text and plays a notice sound.
 */
using CsNetwork;
using static CsNetwork.Mission;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Tip : MonoBehaviour
{
    public Text descTxt;
    /// <summary>
    /// Shared by every Tip call; Show sets it and Hide clears it.
    /// </summary>
    public static bool isShowing = false;
    public enum Flag
    {
        Yes,
        No
    }

    public static void Show(string desc)
    {
        if (isShowing)
        {
            Hide();
        }
        isShowing = true;
        GameObject obj = AppGame.app.ui.show(UIConst.UIflag.Tip);
        Tip s = obj.GetComponent<Tip>();
        s.render(desc);
        AppGame.app.sound.playSoundEffct("UI/notice_show");
    }

    public static void Hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.Tip);
        isShowing = false;
    }

    public void render(Hashtable data)
    {
        
    }

    public void render(string desc)
    {
        descTxt.text = desc;
        // The panel closes itself 2.3 seconds after each render.
        Invoke("hide", 2.3f);
    }

    void hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.Tip);
    }
}
