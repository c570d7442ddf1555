/*
 * Makes a Toggle array behave as exclusive tabs. A click, the SelectIndex setter or init's
 * defaltIndex changes selectIndex and raises the selecting flag. Update then re-renders the tabs
 * and calls onSelect at most once per frame, and only when the index differs from the last one
 * delivered. init runs lazily, from Start or from the first SelectIndex set, whichever comes
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabController : MonoBehaviour
{
    public delegate void OnSelect(int currentIndex, int lastIndex);
    public Toggle[] tabs;
    public int defaltIndex;
    public OnSelect onSelect;
    private int selectIndex = 0;
    /// <summary>
    /// Starts at -1 so the first delivered selection is reported as (defaltIndex, -1).
    /// </summary>
    private int lastIndex = -1;
    private bool selecting;
    private bool inited = false;

    void Start()
    {
        if (!inited)
        {
            init();
        }
    }

    public int SelectIndex
    {
        set
        {
            // Initialising here lets the setter be used before Start without init later
            // overwriting the value with defaltIndex.
            if (!inited)
            {
                init();
            }
            selectIndex = value;
            selecting = true;
            renderTabs();
        }
        get
        {
            return selectIndex;
        }
    }

    void init()
    {
        inited = true;
        selectIndex = defaltIndex;
        selecting = true;
        for (int i = 0; i < tabs.Length; i++)
        {
            EventTriggerListener.Get(tabs[i].gameObject).onClick = onClick;
        }
        renderTabs();
    }

    void renderTabs()
    {
        for (int i = 0; i < tabs.Length; i++)
        {
            tabs[i].isOn = selectIndex == i;
        }
    }

    void onClick(GameObject go)
    {
        // A click on an object that is not one of the tabs leaves selectIndex unchanged.
        for (int i = 0; i < tabs.Length; i++)
        {
            if (go == tabs[i].gameObject)
            {
                selectIndex = i;
                selecting = true;
            }
        }
        renderTabs();
    }

    void Update()
    {
        // selecting stays set until onSelect is assigned, so a handler attached later still
        // receives the pending selection.
        if (selecting && onSelect != null)
        {
            selecting = false;
            renderTabs();
            if (selectIndex != lastIndex)
            {
                onSelect(selectIndex, lastIndex);
                lastIndex = selectIndex;
            }
        }
    }
}
