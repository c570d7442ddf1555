/*
 * Plays the dice roll for a loot box. render stores the total and the box id, and a coroutine
 * splits the total into two die faces, shows the total as digit sprites, waits, starts the handle
 * animation, and six seconds later closes itself and opens the Roll panel with that box's data.
 * Start moves the camera and light and hides the tribe, top bar and toolbar HUDs, and OnDestroy
 * brings them back according to the selected toolbar tab. A tap on the cover closes the panel
 * early. The static isTribeOpen flag makes either exit reopen the Tribe panel once and then clears
 * it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

/// <summary>
/// 掷骰子动画
/// </summary>
public class RollHandle : MonoBehaviour
{
    /// <summary>
    /// 掷骰子结果
    /// </summary>
    public int roll;
    /// <summary>
    /// 安全指针点
    /// </summary>
    public GameObject rollPoint;
    /// <summary>
    /// 摇杆动画
    /// </summary>
    public Animator anm;
    /// <summary>
    /// 粒子效果
    /// </summary>
    public ParticleSystem ps;
    /// <summary>
    /// 点击关闭
    /// </summary>
    public GameObject cover;
    /// <summary>
    /// a显示数组
    /// </summary>
    public List<GameObject> rollAs;
    /// <summary>
    /// b显示数组
    /// </summary>
    public List<GameObject> rollBs;
    /// <summary>
    /// 显示数组
    /// </summary>
    public List<Image> nums;

    public long boxId;

    public static bool isTribeOpen = false;

    void Start()
    {
        EventTriggerListener.Get(cover).onClick = clickThis;
        Main.MoveCamera(true);
        Main.MoveLight(true);
        Tribe.Hide();
        TopBar.Hide();
        Main.instance.toolbar.ToolBarHudVisible = false;
        Main.instance.toolbar.ZhucaidanHudVisible = false;
    }

    private void clickThis(GameObject go)
    {
        AppGame.app.ui.hide(UIConst.UIflag.RollHandle);
        if (isTribeOpen)
        {
            GameObject go1 = AppGame.app.ui.show(UIConst.UIflag.Tribe);
            go1.GetComponent<Tribe>().render();
            isTribeOpen = false;
        }
    }

    public void render(int roll,long boxId)
    {
        this.roll = roll;
        this.boxId = boxId;
        rollPoint.SetActive(false);
        StartCoroutine(renderInfo());
    }

    private IEnumerator renderInfo()
    {
        // Splits roll into faces a and b, each from 1 to 6 when roll is 2 to 12, since
        // Random.Range leaves out end. For roll 9, a is 3 to 6 and b = 9 - a; for roll 5, a is 1
        // to 4.
        int start = (roll - 6) > 0 ? roll - 6 : 1;
        int end = (roll - 6) > 0 ? 7: roll;
        int a = UnityEngine.Random.Range(start, end);
        int b = roll - a;
        //显示
        string str = roll.ToString();
        // Each digit of roll picks a sprite named by that digit, so 12 loads 1 and 2; leftover
        // images are hidden.
        for (int i = 0; i < nums.Count; i++)
        {
            if (i < str.Length)
            {
                string p = "UI/LevelUp/NumIcon/" + str.Substring(i, 1);
                Sprite sprite = (Sprite)Resources.Load(p, typeof(Sprite));
                nums[i].sprite = sprite;
                nums[i].gameObject.SetActive(true);
            }
            else
            {
                nums[i].gameObject.SetActive(false);
            }
        }
        //a显示
        for (int i = 0; i < rollAs.Count; i++)
        {
            // Face objects count from one: only rollAs[a - 1] is shown, and likewise rollBs[b -
            // 1].
            if (a == i +1)
            {
                rollAs[i].SetActive(true);
            }
            else
            {
                rollAs[i].SetActive(false);
            }
        }
        //b显示
        for (int i = 0; i < rollBs.Count; i++)
        {
            if (b == i +1)
            {
                rollBs[i].SetActive(true);
            }
            else
            {
                rollBs[i].SetActive(false);
            }
        }
        //骰子滚动动画
        yield return new WaitForSeconds(2.5f);
        rollPoint.SetActive(true);
        ps.Pause();
        anm.SetTrigger("Play");
        yield return new WaitForSeconds(6);
        AppGame.app.ui.hide(UIConst.UIflag.RollHandle);
        Main.MoveLight(false);
        if (isTribeOpen)
        {
            GameObject go1 = AppGame.app.ui.show(UIConst.UIflag.Tribe);
            go1.GetComponent<Tribe>().render();
            isTribeOpen = false;
        }
        CsNetwork.Mission.BoxInfo box = AppGame.app.data.tribe.getBoxdataById(boxId);
        GameObject go2 = AppGame.app.ui.show(UIConst.UIflag.Roll);
        go2.GetComponent<RollNew>().render(box);

        yield return null;
    }

    void OnDestroy()
    {
        // Tab 2 gets the camera, light and toolbar HUDs restored; any other tab gets the top bar
        // and tribe panel back.
        if (Main.instance.toolbar.selectIndex == 2)
        {
            Main.MoveCamera(false);
            Main.MoveLight(false);
            Main.instance.toolbar.ToolBarHudVisible = true;
            Main.instance.toolbar.ZhucaidanHudVisible = true;
        }
        else
        {
            Main.instance.toolbar.ZhucaidanHudVisible = true;
            TopBar.Show();
            Tribe.Show();
        }
        
    }

}
