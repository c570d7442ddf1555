/*
 * Calls an HTTP passport API through coroutines and shows three GUI buttons: fetch the server
 * time, create a guest, and log in as that guest. Start fetches the server time first, and
 * GetNowServerTime adds the local time elapsed since that reply, so GuestLogin signs its request
 * with an estimate of the server clock. GuestCreate stores the returned uid and key in fields that
 * GuestLogin later reads, so the intended order is server time, then guest creation, then login.
 * The nested serializable classes mirror the JSON bodies that JsonUtility reads and writes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.Text;

public class PassportDemo : MonoBehaviour
{
    [Serializable]
    public class ServerTime
    {
        public long time;
    }
    [Serializable]
    public class GuestCreateOut
    {
        public int uid;
        public string key;
        public int sid;
        public string fastway;
        public string token;
        public long time;
    }
    [Serializable]
    public class GuestLoginIn
    {
        public int uid;
    }
    [Serializable]
    public class GuestLoginOut
    {
        public int sid;
        public string fastway;
        public string token;
        public long time;
    }
    [Serializable]
    public class FacebookBindIn
    {
        public int uid;
        public string fb_token;
        public string fb_uid;
    }
    [Serializable]
    public class FacebookBindOut
    {
        public int state;
    }
    [Serializable]
    public class FacebookLoginIn
    {
        public string fb_token;
        public string fb_uid;
    }
    [Serializable]
    public class FacebookLoginOut
    {
        public int uid;
        public string key;
        public int sid;
        public string fastway;
        public string token;
        public long time;
    }

    public delegate void OnApi(string text);

    /// <summary>
    /// _severTime holds the last server time, and _updatetime holds the local timestamp taken when
    /// that reply arrived; both start at 0.
    /// </summary>
    private long _severTime = 0L;
    private long _updatetime = 0L;
    public string api_domain = "http://203.0.113.20:8083";
    private string api_v = "1.0";
    private int uid = 3;
    private string guestKey = "GUEST_KEY_PLACEHOLDER";

    // Use this for initialization
    void Start()
    {
        GetServerTime();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        float y = 0;
        // y++ * 50 stacks the three buttons at heights 0, 50 and 100.
        if (GUI.Button(new Rect(0, y++ * 50, 100, 30), "passport time"))
        {
            GetServerTime();
        }

        if (GUI.Button(new Rect(0, y++ * 50, 100, 30), "GuestCreate"))
        {
            GuestCreate();
        }

        if (GUI.Button(new Rect(0, y++ * 50, 100, 30), "GuestLogin"))
        {
            GuestLogin();
        }
    }

    //passport api----------------------------------------------------------------------
    public void GetServerTime()
    {
        StartCoroutine(IApi("helper/now", null, string.Empty, OnHelperNow));
    }


    public void OnHelperNow(string text)
    {
        ServerTime serlocaltime = JsonUtility.FromJson<ServerTime>(text);
        Debug.Log("time is "+serlocaltime.time);
        _severTime = serlocaltime.time;
        _updatetime = DateTimeTool.GetTimeStamp(true);
    }
    //passport api----------------------------------------------------------------------


    //api 工具
    public string getApiUrlPath(string apiKey)
    {
        // For apiKey "guest/login" and an api_v of "1.0", this returns "/1.0/guest/login", which
        // is the same path the login signature hashes.
        return "/" + api_v + "/" + apiKey;
    }

    /// <summary>
    /// Builds the full URL from api_domain, the versioned path and an optional query after "?",
    /// then waits on the WWW request. On error it only logs, and the callback is never called; on
    /// success it logs the body and hands it to onApi.
    /// </summary>
    public IEnumerator IApi(string api, Dictionary<string, string> headers, string urlQuery, OnApi onApi)
    {
        string url = api_domain + getApiUrlPath(api);
        Debug.Log(url);
        if (urlQuery != string.Empty)
        {
            url += "?" + urlQuery;
        }

        //网页下载  默认get
        WWW www;
        if (headers == null)
        {
            www = new WWW(url);
        }
        else
        {
            www = new WWW(url, null, headers);
        }

        yield return www;

        if (www.error != null)
        {
            Debug.Log(url + www.error);
        }
        else
        {
            Debug.Log(www.text);
            onApi(www.text);
        }
    }

    public long GetNowServerTime()
    {
        // For example, a server time of 5000 recorded at local time 4990 gives 5010 when the local
        // clock reads 5000. Before any reply both fields are 0, so the result is just the local
        // timestamp.
        long period = DateTimeTool.GetTimeStamp(true) - _updatetime;
        return _severTime + period;
    }


    //登录接口demo
    public void OnLogin()
    {
        Debug.Log("Onlogin");
    }

    public void GuestCreate()
    {
        StartCoroutine(IApi("guest/create", null, string.Empty, OnGuestCreate));
    }

    public void OnGuestCreate(string text)
    {
        GuestCreateOut createout = JsonUtility.FromJson<GuestCreateOut>(text);
        Debug.Log("OnGuestCreate" + createout.uid);
        // Overwrites uid and guestKey, so the next GuestLogin signs as the newly created guest.
        uid = createout.uid;
        guestKey = createout.key;
    }

    public void GuestLogin()
    {
        // Sends header t with the estimated server time and header s with the signature of
        // guestKey, t, the versioned path and the JSON of the uid. That JSON is also sent as the
        // raw query string, and guestKey and uid come from OnGuestCreate or from the field
        // defaults.
        Dictionary<string, string> headers = new Dictionary<string, string>();
        long t = GetNowServerTime();
        Debug.Log("GuestLogin");
        Debug.Log(t.ToString());
        headers.Add("t", t.ToString());
        GuestLoginIn aguestLogin = new GuestLoginIn();
        aguestLogin.uid = uid;
        string urlquery = JsonUtility.ToJson(aguestLogin);
        string apikey = "guest/login";
        string hashcode = hashCode(guestKey, t, getApiUrlPath(apikey), urlquery);
        headers.Add("s", hashcode);
        Debug.Log(headers["t"]);
        StartCoroutine(IApi(apikey, headers, urlquery, OnGuestLogin));
    }

    public void OnGuestLogin(string text)
    {
        GuestLoginOut guestloginout = JsonUtility.FromJson<GuestLoginOut>(text);
        Debug.Log("OnGuestLogin" + guestloginout.sid);
    }

    //hashCode 工具
    public string hashCode(string key, long time, string urlpath, string urlquery)
    {
        // The pieces are joined with no separator, and the long is written with its default
        // ToString, so the server must join them the same way for the signatures to match.
        string str = key + time + urlpath + urlquery;
        string code = hashCode(str);
        return code;
    }

    public string hashCode(string str)
    {
        // Hashes the Encoding.Default bytes of the string with SHA-256 and returns the 32-byte
        // digest as Base64, a 44-character string.
        SHA256 sha256 = SHA256.Create();
        byte[] datas = Encoding.Default.GetBytes(str);
        byte[] hashcodes = sha256.ComputeHash(datas);
        string code = Convert.ToBase64String(hashcodes);
        return code;
    }
}
