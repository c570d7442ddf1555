/*
 * Runs the toolbar tab bar. Clicks and the SelectIndex setter record a choice and raise selecting,
 * and Update later reports it once through onSelect, only when it differs from the last reported
 * tab and a handler is set. mainFuncsChange fits the OnSelect signature and starts the transitions
 * that FixedUpdate advances: the new tab grows, the old one shrinks, every tab and line is laid
 * out again, and toolbarBottom slides under the current tab. init registers the handlers and runs
 * once, from Start or from the first SelectIndex set.
 */
using UnityEngine;
using UnityEngine.UI;
using RenneVo.Data;
using RenneVo;

public class MainTab : MonoBehaviour
{
    /// <summary>
    /// Called with the new index and the last reported one, which is -1 on the first report.
    /// </summary>
    public delegate void OnSelect(int currentIndex, int lastIndex);
    public GameObject[] tabs;
    private int selectIndex = 0;
    public int defaltIndex;
    [HideInInspector]
    public bool selecting;
    private bool inited = false;
    public OnSelect onSelect;
    private Vector3 downScale;
    public RectTransform toolbarBottom;
    public RectTransform[] lines;
    // Use this for initialization
    void Start()
    {
        if (!inited)
        {
            selectIndex = defaltIndex;
            init();
        }
    }

    public int SelectIndex
    {
        set
        {
            selecting = true;
            selectIndex = value;
            if (!inited)
            {
                // Before init the requested value is replaced by defaltIndex; selecting stays
                // raised, so Update reports the default tab.
                selectIndex = defaltIndex;
                init();
            }
            else
            {
                renderTabs();
            }
        }
        get
        {
            return selectIndex;
        }
    }
    void init()
    {
        selecting = true;
        for (int i = 0; i < tabs.Length; i++)
        {
            EventTriggerListener.Get(tabs[i]).onClick = onClick;
            EventTriggerListener.Get(tabs[i]).onDown = onDown;
            EventTriggerListener.Get(tabs[i]).onUp = onUp;
        }
        renderTabs();
        inited = true;
    }

    void renderTabs()
    {
        for (int i = 0; i < tabs.Length; i++)
        {
            MainTabItem tab = tabs[i].GetComponent<MainTabItem>();
            if (selectIndex == i)
            {
                tab.pressState = true;
            }
            else
            {
                tab.pressState = false;
            }
        }
    }

    void onDown(GameObject go)
    {
        MainTabItem tab = go.GetComponent<MainTabItem>();
        RectTransform normal = tab.normal;
        // A press shrinks the tab's icon by 0.1 on each axis and stores that scale; onUp sets the
        // released tab to the stored scale plus 0.1.
        normal.localScale -= new Vector3(0.1f, 0.1f, 0.1f);
        downScale = tab.normal.localScale;
    }
    void onUp(GameObject go)
    {
        MainTabItem tab = go.GetComponent<MainTabItem>();
        tab.normal.localScale = downScale + new Vector3(0.1f, 0.1f, 0.1f);
    }

    void onClick(GameObject go)
    {
        for (int i = 0; i < tabs.Length; i++)
        {
            MainTabItem tab = tabs[i].GetComponent<MainTabItem>();
            if (go == tabs[i].gameObject)
            {
                tab.pressState = true;
                // Clicking the tab already reported through onSelect stops the loop without
                // raising selecting.
                if (i == lastIndex)
                {
                    break;
                }
                selectIndex = i;
                selecting = true;
            }
            else
            {
                tab.pressState = false;
            }
        }
    }

    int currentIndex = 0;
    int lastIndex = -1;
    bool initBottom = true;

    void Update()
    {
        if (selecting)
        {
            if (onSelect != null)
            {
                selecting = false;
                // Only a change reaches onSelect, and lastIndex then records what was reported.
                if (selectIndex != lastIndex)
                {
                    onSelect(selectIndex, lastIndex);
                    lastIndex = selectIndex;
                }
            }
        }
    }

    public void mainFuncsChange(int currentIndex, int lastIndex)
    {
        this.currentIndex = currentIndex;
        // The camera moves for every tab except index 2.
        Main.MoveCamera(currentIndex != 2);
        lerpyLoop(currentIndex, lastIndex);
        // The bottom bar slide starts 0.05 s later, when startBottom resets bottomProgress.
        Invoke("startBottom", 0.05f);
    }
    void startBottom()
    {
        bottomProgress = 0;

    }

    RectTransform rect;
    MainTabItem tabItem;
    RectTransform rect1 = new RectTransform();
    MainTabItem tabItem1;
    /// <summary>
    /// Sizes and positions: the new tab grows from 140×134 to 192×134 while its icon moves from
    /// smallPos to bigPos and scales from 0.9 to 1; the old tab shrinks from 168×160.8 (140×134
    /// times 1.2) to 140×134.
    /// </summary>
    Vector2 vircm1 = new Vector2(140f,134f);
    Vector2 vircm2 = new Vector2(192, 134);
    Vector2 vircm3 = new Vector2(140f,134f);
    Vector2 smallPos = new Vector2(66f, -120);
    Vector2 bigPos = new Vector2(95f, -106);
    Vector3 offScale = new Vector3(0.9f,0.9f,0.9f);
    Vector3 end = Vector3.one;
    float timeScale = 5f;
    private float progress = 1f;
    private float bottomProgress = 1f;

    void lerpyLoop(int currentIndex, int lastIndex)
    {
        rect = tabs[currentIndex].transform as RectTransform;
        tabItem = rect.GetComponent<MainTabItem>();
        rect1 = new RectTransform();
        tabItem1 = null;
        progress = 0;
        if (lastIndex != -1)
        {
            rect1 = tabs[lastIndex].transform as RectTransform;
            tabItem1 = rect1.GetComponent<MainTabItem>();
        }
        // The first call snaps straight to the end state with progress 1, so the initial tab
        // appears without animating.
        if (initBottom)
        {
            progress = 1;
            bottomProgress = 1;
            initBottom = false;
            loopPos();
            loopBottomPos();
        }
    }
    void FixedUpdate()
    {
        if (progress < 1)
        {
            loopPos();
        }
        if (bottomProgress < 1)
        {
            loopBottomPos();
        }
    }
    void loopPos()
    {
        // Progress rises 5 per second, so a transition takes about 0.2 s; Lerp clamps t at 1, so
        // the last step does not overshoot.
        progress += timeScale * Time.deltaTime;
        rect.sizeDelta = Vector2.Lerp(vircm3, vircm2, progress);
        (tabItem.normal.transform as RectTransform).anchoredPosition = Vector2.Lerp(smallPos, bigPos, progress);
        tabItem.normal.transform.localScale = Vector3.Lerp(offScale, Vector3.one, progress);
        if (rect1 != null)
        {
            rect1.sizeDelta = Vector2.Lerp(vircm1 * 1.2f, vircm1, progress);
            tabItem1.normal.transform.localScale = Vector3.Lerp(Vector3.one, offScale, progress);
            (tabItem1.normal.transform as RectTransform).anchoredPosition = Vector2.Lerp(bigPos, smallPos, progress);
        }
        UpdatePos();

    }
    void loopBottomPos()
    {
        bottomProgress += timeScale * Time.deltaTime;
        end = new Vector3(rect.anchoredPosition.x, 24f, 0);
        // Each step lerps from the bar's current position with a growing t, easing it to the
        // current tab's x at y 24.
        toolbarBottom.anchoredPosition = Vector3.Lerp(toolbarBottom.anchoredPosition, end, bottomProgress);
    }

    private void UpdatePos()
    {
        // Places tabs left to right at y −159, each overlapping the previous one by 4 px, with
        // lines[i] after tab i. Widths 140 and 192 with a 10-wide line put tab0 at 0, line0 at 136
        // and tab1 at 146.
        int count = tabs.GetLength(0); // 按钮个数
        float startWidth = 0;

        for (int i = 0; i < count; i++)
        {
            RectTransform tabRect = tabs[i].transform as RectTransform;
            tabRect.anchoredPosition = new Vector2(startWidth, -159);
            startWidth += tabRect.rect.width - 4;
            if (i < lines.GetLength(0))
            {
                RectTransform lineRt = lines[i].transform as RectTransform;
                lineRt.anchoredPosition = new Vector2(startWidth, 24);
                startWidth += lineRt.rect.width;
            }
        }
    }
}
