/*
 * Shows a modal message through the UI manager: Show opens the Alert panel and renders the text,
 * and the cancel button appears only when a callback is given. Either button first hides the panel
 * and then passes Sure or Cancel to the callback, if there is one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Alert : MonoBehaviour
{
    public Text descTxt;
    public GameObject sureBtn;
    public GameObject cancelBtn;
    public enum Flag
    {
        Sure,
        Cancel
    }
    public delegate void Callback(Flag flag);
    private Callback callback;

    public static void Show(string desc)
    {
        Show(desc, null);
    }

    public static void Show(string desc, Callback callback)
    {
        GameObject obj = AppGame.app.ui.show(UIConst.UIflag.Alert);
        obj.GetComponent<Alert>().render(desc, callback);
    }

    public static void Hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.Alert);
    }

    void Awake()
    {
        EventTriggerListener.Get(sureBtn).onClick = clickSure;
        EventTriggerListener.Get(cancelBtn).onClick = clickCancel;
    }

    // a plain message has only the sure button
    void render(string desc, Callback callback)
    {
        this.callback = callback;
        descTxt.text = desc;
        cancelBtn.SetActive(callback != null);
    }

    void clickSure(GameObject go)
    {
        close(Flag.Sure);
    }

    void clickCancel(GameObject go)
    {
        close(Flag.Cancel);
    }

    void close(Flag flag)
    {
        // Hiding before the callback runs lets the callback call Show again for a new message
        // without that message being hidden straight afterwards.
        Hide();
        if (callback != null)
        {
            callback(flag);
        }
    }
}
