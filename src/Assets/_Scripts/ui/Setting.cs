/*
 * Runs the settings panel. Two sliders act as on/off switches for music and sound effects, stored
 * in the cached settings, and a button logs the player out. Pressing a slider flips and saves the
 * setting, and releasing it animates the slider to 1 or 0 to match. Value changes only show or
 * hide the slider fill. Show and Hide open and close this panel through the UI manager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Set : MonoBehaviour
{

    public GameObject loginOutBtn;
    public GameObject cover;
    public Slider music;
    public Slider sounds;
    public GameObject closeBtn;

    public static void Show()
    {
        AppGame.app.sound.playSoundEffct("UI/QueRen");
        AppGame.app.ui.show(UIConst.UIflag.Set);
    }

    public static void Hide()
    {
        AppGame.app.ui.hide(UIConst.UIflag.Set);
    }

    void Start()
    {
        EventTriggerListener.Get(loginOutBtn).onClick = clickLoginOut;
        EventTriggerListener.Get(cover).onClick = clickClose;
        EventTriggerListener.Get(closeBtn).onClick = clickClose;

        EventTriggerListener.Get(music.gameObject).onDown = onMusicPointDown;
        EventTriggerListener.Get(music.gameObject).onUp = onMusicPointUp;

        EventTriggerListener.Get(sounds.gameObject).onDown = onSoundsPointDown;
        EventTriggerListener.Get(sounds.gameObject).onUp = onSoundsPointUp;

        // The new value is ignored. The handlers read the slider itself.
        music.onValueChanged.AddListener((a) =>
        {
            onMusicValueChange();
        });
        sounds.onValueChanged.AddListener((a) =>
        {
            onSoundsValueChange();
        });
        // The handlers are called directly after the values are set. Setting a slider to the value
        // it already has raises no change event, and the fill must still match.
        music.value = AppGame.app.cacheData.musicEnabled ? 1 : 0;
        sounds.value = AppGame.app.cacheData.soundEffctEnabled ? 1 : 0;
        onMusicValueChange();
        onSoundsValueChange();
    }

    void onMusicPointDown(GameObject go)
    {
        // The flip happens on press, whatever the finger does after. Music is switched at once,
        // and the change is saved.
        AppGame.app.cacheData.musicEnabled = !AppGame.app.cacheData.musicEnabled;
        AppGame.app.sound.musicOpenOrClose(AppGame.app.cacheData.musicEnabled);
        AppGame.app.cacheData.refreshData();
    }

    void onMusicPointUp(GameObject go)
    {
        // The slider's resting position follows the saved flag, not where the pointer dragged it.
        if (AppGame.app.cacheData.musicEnabled)
        {
            StartCoroutine(DoTweenValue(1));
        }
        else
        {
            StartCoroutine(DoTweenValue(0));
        }
    }

    void onMusicValueChange()
    {
        if (music.value <= 0)
        {
            music.fillRect.gameObject.SetActive(false);
        }
        else
        {
            music.fillRect.gameObject.SetActive(true);
        }
    }

    IEnumerator DoTweenValue(float value)
    {
        // diss is fixed at the start, so each frame adds a tenth of the first distance. Going from
        // 0 to 1 adds 0.1 per frame, and Slider clamps the value at its maximum.
        var diss = value - music.value;
        while (music.value != value)
        {
            music.value += diss * 0.1f;
            yield return null;
        }
    }

    //sounds
    void onSoundsPointDown(GameObject go)
    {
        // Unlike music, this only flips and saves the flag. It makes no call to the sound manager.
        AppGame.app.cacheData.soundEffctEnabled = !AppGame.app.cacheData.soundEffctEnabled;
        AppGame.app.cacheData.refreshData();
    }

    void onSoundsPointUp(GameObject go)
    {
        if (AppGame.app.cacheData.soundEffctEnabled)
        {
            StartCoroutine(DoTweenSoundsValue(1));
        }
        else
        {
            StartCoroutine(DoTweenSoundsValue(0));
        }
    }

    void onSoundsValueChange()
    {
        if (sounds.value <= 0)
        {
            sounds.fillRect.gameObject.SetActive(false);
        }
        else
        {
            sounds.fillRect.gameObject.SetActive(true);
        }
    }

    IEnumerator DoTweenSoundsValue(float value)
    {
        var diss = value - sounds.value;
        while (sounds.value != value)
        {
            sounds.value += diss * 0.1f;
            yield return null;
        }
    }

    void clickLoginOut(GameObject go)
    {
        // Logout only works while isEnter is set, and it clears that flag, so later presses do
        // nothing until it is set again.
        if (!AppGame.app.isEnter)
        {
            return;
        }
        // Open UIs are closed and Main.instance is destroyed before the login flow starts again.
        AppGame.app.ui.clossAnyone();
        AppGame.app.isEnter = false;
        Destroy(Main.instance);
        AppGame.app.netWork.StartLogin();
    }

    void clickClose(GameObject go)
    {
        Hide();
    }
}
