/*
 * Lives on the Start scene's AppGame object and survives scene loads. Awake sets the static app,
 * records whether this is the device's first run, loads cached settings and creates the shared
 * data, event, sound and network objects. Start keeps the UI object and begins the guest login,
 * and Update pumps the network every frame. StartGame enters a role, then shows Loading while Main
 * loads.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using CsNetwork;
using RenneVo.Data;

public class AppGame : MonoBehaviour
{
    public static AppGame app;

    public string passportUrl = "";//护照服务地址

    public DataBase data;
    public NetWork netWork;
    [NonSerialized]
    public UIManage ui;
    public Sound sound;
    public EventManage gameEvent;
    [NonSerialized]
    public CacheData cacheData;
    public bool firstLogin;
    public bool firstGame;//本设备第一次运行
    public bool isEnter;

    void Awake()
    {
        app = this;
        DontDestroyOnLoad(gameObject);
        // firstGame is true only on the device's first run: the default 1 is read once, and 0 is
        // stored right after.
        firstGame = PlayerPrefs.GetInt("firstGame", 1) == 1;
        PlayerPrefs.SetInt("firstGame", 0);
        PlayerPrefs.Save();
        TableItem.init();
        string cache = DataBaseTool.ReadTXT("_cache_data.txt");
        // A missing or empty cache file gives default settings; otherwise the saved JSON is read
        // back.
        cacheData = string.IsNullOrEmpty(cache) ? new CacheData() : JsonUtility.FromJson<CacheData>(cache);
        data = new DataBase();
        gameEvent = new EventManage();
        sound = new Sound(gameObject);
        netWork = new NetWork();
        new DataHandle().init();
    }

    void Start()
    {
        ui = FindObjectOfType<UIManage>();
        // The UI object is kept across scene loads too, or loading Login or Main would destroy it.
        DontDestroyOnLoad(ui.gameObject);
        netWork.StartLogin();
    }

    void Update()
    {
        netWork.Update();
    }

    void OnDestroy()
    {
        netWork.Close();
    }

    public void StartGame(Player.RoleBaseInfo role)
    {
        netWork.EnterRole(role, () =>
        {
            // isEnter tells the network to enter the role again after a reconnect.
            isEnter = true;
            StartCoroutine(LoadMain());
        });
    }

    IEnumerator LoadMain()
    {
        // Loading is loaded at once and one frame is yielded so its Loading component exists. Main
        // then loads asynchronously, and its progress is drawn every frame until it is done.
        SceneManager.LoadScene("Loading");
        yield return null;
        Loading loading = FindObjectOfType<Loading>();
        AsyncOperation op = SceneManager.LoadSceneAsync("Main");
        while (!op.isDone)
        {
            loading.RenderUi(op.progress);
            yield return null;
        }
    }
}
