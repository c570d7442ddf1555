/*
 * Keeps one live instance per UI flag under this object's transform, loading prefabs from
 * Resources on show and destroying them on hide. Showing a UI first destroys the other open UIs,
 * except in three cases: the shown flag is in noHideOthers, the open one is in independents, or
 * the two share a coexists group. Hiding removes the dictionary entry, so a later show loads and
 * instantiates the prefab again. The close-all methods collect the keys first and then hide each
 * one.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIManage : MonoBehaviour
{
    /// <summary>
    /// Open UI instances by flag. A key is removed on hide, but a value can read as null if Unity
    /// destroyed the object some other way.
    /// </summary>
    Dictionary<UIConst.UIflag, GameObject> gos = new Dictionary<UIConst.UIflag, GameObject>();
    //UI是否共存组
    List<List<UIConst.UIflag>> coexists = new List<List<UIConst.UIflag>>() {
        new List<UIConst.UIflag>(){ UIConst.UIflag.Pack,UIConst.UIflag.ItemInfo},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Tribe,UIConst.UIflag.Roll},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Role,UIConst.UIflag.ItemChange},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Role,UIConst.UIflag.ItemInfo},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Victory,UIConst.UIflag.LevelUp},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Team,UIConst.UIflag.TeamSetting},
        new List<UIConst.UIflag>(){ UIConst.UIflag.MyTeam,UIConst.UIflag.TeamSetting},
        new List<UIConst.UIflag>(){ UIConst.UIflag.Tribe,UIConst.UIflag.RollHandle},
    };
    //独立UI，不會被任何UI顯示時hide，如果自身要隐藏會hide自身。
    List<UIConst.UIflag> independents = new List<UIConst.UIflag> {
        UIConst.UIflag.Toolbar,
        UIConst.UIflag.LevelUp,
        UIConst.UIflag.TopBar,
        UIConst.UIflag.Guide,
        UIConst.UIflag.Offline,
        UIConst.UIflag.ItemInfo,
    };
    //不會隐藏其他ui的ui
    List<UIConst.UIflag> noHideOthers = new List<UIConst.UIflag> { UIConst.UIflag.Alert, UIConst.UIflag.Tip, UIConst.UIflag.Tip2, UIConst.UIflag.PlayerInfo,UIConst.UIflag.Guide,UIConst.UIflag.ItemInfo,UIConst.UIflag.TopBar };
    /// <summary>
    /// Returns the shown instance. Example: showing Tribe while Roll and Pack are open keeps Roll,
    /// because the two share a group, and destroys Pack, which is neither independent nor grouped
    /// with Tribe.
    /// </summary>
    public GameObject show(UIConst.UIflag flag)
    {
        List<UIConst.UIflag> hides = new List<UIConst.UIflag>();
        bool isIndependent = false;
        // Flags in noHideOthers skip the hiding pass entirely, so every open UI stays.
        for (int i = 0; i < noHideOthers.Count; i++)
        {
            if (noHideOthers[i].Equals(flag))
            {
                isIndependent = true;
                break;
            }
        }
        if (!isIndependent)
        {
            foreach (var item in gos)
            {
                bool isIndependent1 = false;
                for (int i = 0; i < independents.Count; i++)
                {
                    if (independents[i].Equals(item.Key))
                    {
                        isIndependent1 = true;
                        break;
                    }
                }
                if (isIndependent1)
                {
                    continue;
                }
                bool isCoexist = false;
                // A group protects the open UI only if it holds both the shown flag and the open
                // one; being in a group with just one of them does not count. An open UI with the
                // same flag as the shown one, and in no group, is itself destroyed here and
                // re-created below.
                for (int i = 0; i < coexists.Count; i++)
                {
                    bool isStanch = false;
                    bool isHiden = false;
                    for (int i1 = 0; i1 < coexists[i].Count; i1++)
                    {
                        if (flag.Equals(coexists[i][i1]))
                        {
                            isStanch = true;
                        }
                        if (item.Key.Equals(coexists[i][i1]))
                        {
                            isHiden = true;
                        }
                    }
                    isCoexist = isStanch && isHiden;
                    if (isCoexist)
                    {
                        break;
                    }
                }
                if (!isCoexist)
                {
                    hides.Add(item.Key);
                }
            }
        }
        // Hiding happens after the loop because changing gos while enumerating it would throw.
        for (int i = 0; i < hides.Count; i++)
        {
            hide(hides[i]);
        }
        if (gos.ContainsKey(flag))
        {
            // Unity's null check is true for a destroyed object, so this branch also covers an
            // entry whose object was destroyed without going through hide.
            if (gos[flag] != null)//ui未隐藏
            {
                gos[flag].SetActive(true);
            }
            else//ui以隐藏
            {
                // The prefab is loaded from Resources/UI/<name>/<name>; a name of Pack gives the
                // path UI/Pack/Pack.
                string path = "UI/" + UIConst.getFlagName(flag) + "/" + UIConst.getFlagName(flag);
                var obj = (GameObject)Resources.Load(path, typeof(GameObject));
                GameObject go = Instantiate(obj, transform);
                gos[flag] = go;
            }
            return gos[flag];
        }
        else//ui未加载
        {
            string path = "UI/" + UIConst.getFlagName(flag) + "/" + UIConst.getFlagName(flag);
            var obj = (GameObject)Resources.Load(path, typeof(GameObject));
            GameObject go = Instantiate(obj, transform);
            gos.Add(flag, go);
            return go;
        }
    }
    /// <summary>
    /// Returns null when the flag has no entry, and never loads anything.
    /// </summary>
    public GameObject uiGo(UIConst.UIflag flag)
    {
        if (gos.ContainsKey(flag))
        {
            return gos[flag];
        }
        return null;
    }
    public void hide(UIConst.UIflag flag)
    {
        if (gos.ContainsKey(flag))
        {
            // Entries whose object already reads as null stay in gos; show then reuses that key
            // and replaces the value.
            if (gos[flag] != null)
            {
                Destroy(gos[flag]);
                gos.Remove(flag);
            }
        }
    }
    //關閉除toolbar，alert，tip外的ui
    public void clossAll()
    {
        List<UIConst.UIflag> hide = new List<UIConst.UIflag>();
        foreach (var item in gos)
        {
            if (item.Key == UIConst.UIflag.Toolbar|| item.Key == UIConst.UIflag.Alert||item.Key==UIConst.UIflag.Tip || item.Key == UIConst.UIflag.Tip2)
            {
                continue;
            }
            hide.Add(item.Key);
        }
        for (int i = 0; i < hide.Count; i++)
        {
            this.hide(hide[i]);
        }
    }
    //關閉任何ui
    public void clossAnyone()
    {
        // Unlike clossAll, no flag is kept. Keys are copied first so that hide can remove them
        // from gos.
        List<UIConst.UIflag> hide = new List<UIConst.UIflag>();
        foreach (var item in gos)
        {
            hide.Add(item.Key);
        }
        for (int i = 0; i < hide.Count; i++)
        {
            this.hide(hide[i]);
        }
    }
}
