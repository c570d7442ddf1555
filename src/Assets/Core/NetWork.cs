/*
 * Runs the guest sign-in and the game connection. StartLogin and reconnects both start SignIn,
 * which gets the passport server's time and creates a guest account once per device. It then logs
 * in with a signed request, connects to the game address it returns and sends the player login;
 * any failure waits retryTime and starts over. OnLogin opens the Login scene or re-enters the
 * saved role. EnterRole loads the player info and then the bag into AppGame's data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using CsNetwork;
using RenneVo.Data;

public class NetWork
{
    const string apiV = "1.0";
    /// <summary>
    /// Seconds SignIn waits before each retry.
    /// </summary>
    const float retryTime = 3f;

    public VirtualConn virtualconn;
    public int lastIndex;//上次进入的角色下标

    CsNetwork.CsNetwork net;
    Player.RoleBaseInfo role;//进入的角色，断线重连后再次进入
    /// <summary>
    /// Set by OnLogin and cleared by Close and by Update. Clearing it on the first closed frame
    /// means a dropped connection starts only one new SignIn.
    /// </summary>
    bool online;
    bool reconnecting;

    public void SetGuestLastIndex(int index)
    {
        lastIndex = index;
        PlayerPrefs.SetInt("guestLastIndex", index);
        PlayerPrefs.Save();
    }

    public void StartLogin()
    {
        lastIndex = PlayerPrefs.GetInt("guestLastIndex", 0);
        // A fresh login is not a reconnect, so OnLogin will open the Login scene.
        reconnecting = false;
        Close();
        AppGame.app.StartCoroutine(SignIn());
    }

    public void Close()
    {
        online = false;
        if (net != null)
        {
            net.Close(null);
        }
    }

    public void Update()
    {
        if (virtualconn == null)
        {
            return;
        }
        // A closed connection is handled at most once: online is cleared before SignIn starts
        // again.
        if (!virtualconn.Closed)
        {
            virtualconn.Process();
        }
        else if (online)
        {
            online = false;
            reconnecting = true;
            AppGame.app.StartCoroutine(SignIn());
        }
    }

    //游客登录护照服务，再连接游戏服
    IEnumerator SignIn()
    {
        // The first pass runs without waiting; every later pass, reached through continue, first
        // waits retryTime.
        for (bool retry = false; ; retry = true)
        {
            if (retry)
            {
                yield return new WaitForSeconds(retryTime);
            }
            WWW www = Api("helper/now", null, string.Empty);
            yield return www;
            if (www.error != null)
            {
                continue;
            }
            long serverTime = JsonUtility.FromJson<PassportDemo.ServerTime>(www.text).time;
            // The local time stamp taken when the server time arrives, used to carry the server
            // time forward.
            long updateTime = DateTimeTool.GetTimeStamp(true);
            // The guest account is created once per device; its uid and key are kept in
            // PlayerPrefs for every later login.
            if (!PlayerPrefs.HasKey("guestUid"))
            {
                www = Api("guest/create", null, string.Empty);
                yield return www;
                if (www.error != null)
                {
                    continue;
                }
                PassportDemo.GuestCreateOut create = JsonUtility.FromJson<PassportDemo.GuestCreateOut>(www.text);
                PlayerPrefs.SetInt("guestUid", create.uid);
                PlayerPrefs.SetString("guestKey", create.key);
                PlayerPrefs.Save();
            }
            PassportDemo.GuestLoginIn guest = new PassportDemo.GuestLoginIn();
            guest.uid = PlayerPrefs.GetInt("guestUid");
            string query = JsonUtility.ToJson(guest);
            // Server time plus the local time passed since it was fetched. If the server sent 1000
            // and the local stamp has since advanced by 5, t is 1005.
            long t = serverTime + DateTimeTool.GetTimeStamp(true) - updateTime;
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("t", t.ToString());
            // The signature hashes the guest key, t, the request path "/1.0/guest/login" and the
            // JSON query, in that order.
            headers.Add("s", hashCode(PlayerPrefs.GetString("guestKey") + t + "/" + apiV + "/guest/login" + query));
            www = Api("guest/login", headers, query);
            yield return www;
            if (www.error != null)
            {
                continue;
            }
            PassportDemo.GuestLoginOut login = JsonUtility.FromJson<PassportDemo.GuestLoginOut>(www.text);
            // fastway holds the game server as host:port.
            string[] fastway = login.fastway.Split(':');
            net = new CsNetwork.CsNetwork();
            net.Connect(fastway[0], int.Parse(fastway[1]));
            // Yields one frame at a time while connecting; any status other than Connected
            // restarts the whole sign-in.
            while (net.Status == NetworkStatus.Connecting)
            {
                yield return null;
            }
            if (net.Status != NetworkStatus.Connected)
            {
                continue;
            }
            // The login reply arrives in OnLogin.
            virtualconn = net.Dail(login.sid);
            Player.LoginIn loginIn = new Player.LoginIn();
            loginIn.UID = guest.uid;
            loginIn.SID = login.sid;
            loginIn.Time = login.time;
            loginIn.Token = login.token;
            virtualconn.SendAndProcess(ProtoAuto.PlayerLoginKey, loginIn, OnLogin);
            // Ends the coroutine once the login is sent.
            yield break;
        }
    }

    WWW Api(string api, Dictionary<string, string> headers, string urlQuery)
    {
        string url = AppGame.app.passportUrl + "/" + apiV + "/" + api;
        if (urlQuery != string.Empty)
        {
            url += "?" + urlQuery;
        }
        return headers == null ? new WWW(url) : new WWW(url, null, headers);
    }

    /// <summary>
    /// Base64 of the SHA-256 hash of the string's UTF-8 bytes.
    /// </summary>
    static string hashCode(string str)
    {
        return Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(str)));
    }

    void OnLogin(string key, IProtoObject data)
    {
        Player.LoginOut login = (Player.LoginOut)data;
        online = true;
        AppGame.app.data.player.roleInfos = login.Roles;
        // A saved index past the current roles falls back to the first: with two roles, a saved 2
        // becomes 0.
        if (lastIndex >= login.Roles.Count)
        {
            lastIndex = 0;
        }
        // A first login opens Login. A reconnect re-enters the saved role only if a role had been
        // entered, then dispatches the reconnect event.
        if (!reconnecting)
        {
            SceneManager.LoadScene("Login");
        }
        else if (AppGame.app.isEnter)
        {
            EnterRole(role, () => AppGame.app.gameEvent.dispatchEvent(EventManage.EventType.reconnect));
        }
    }

    //进入角色：玩家信息，再背包
    public void EnterRole(Player.RoleBaseInfo info, Action onEntered)
    {
        role = info;
        Player.InfoIn infoIn = new Player.InfoIn();
        infoIn.RoleId = info.RoleId;
        virtualconn.SendAndProcess(ProtoAuto.PlayerInfoKey, infoIn, (key, data) =>
        {
            readInfo((Player.InfoOut)data);
            virtualconn.SendAndProcess(ProtoAuto.ItemInfoKey, new Item.InfoIn(), (key1, data1) =>
            {
                readItems((Item.InfoOut)data1);
                onEntered();
            });
        });
    }

    void readInfo(Player.InfoOut info)
    {
        PlayerData player = AppGame.app.data.player;
        // The identity fields come from the saved role and the rest from the info reply.
        player.playerId = role.Pid;
        player.nick = role.Nick;
        player.roleId = role.RoleId;
        player.job = TableRole.getJob(role.RoleId);
        player.level = info.Level;
        player.exp = info.Exp;
        player.coins = info.Coins;
        player.mission = info.MissionId;
        player.questionAnswered = info.QuestionAnswered;
        // offline stays null unless the reply carries PlaceInfo.
        player.offline = null;
        if (info.PlaceInfo != null)
        {
            player.offline = new OfflineData();
            player.offline.offlineTime = info.PlaceInfo.Seconds;
            player.offline.lastLevel = info.PlaceInfo.LeaveLevel;
            player.offline.exp = info.PlaceInfo.Exp;
            player.offline.gold = info.PlaceInfo.Coins;
            player.offline.LeaveItemNum = info.PlaceInfo.LeaveItemNum;
            player.offline.lastMission = info.PlaceInfo.LeaveMissionId;
        }
        readTeam(info.MissionTeam);
        AppGame.app.data.team.newTeamId = info.NewTeamId;
    }

    //同 TablePlayer.InfoOut
    void readTeam(Player.MissionTeam missionTeam)
    {
        TeamData team = AppGame.app.data.team;
        Player.MissionTeamBase teamBase = missionTeam.MissionTeamBase;
        team.teamId = teamBase.Id;
        team.status = teamBase.Status;
        // The team joins fights only when its status is 0.
        team.joinFight = team.status == 0;
        team.teamLeaderId = teamBase.LeaderPid;
        team.teamMission = teamBase.MissionId;
        team.placeMission = teamBase.PlaceMissionId;
        team.teamSetIsOpen = teamBase.IsOpen;
        team.JoinLevelMin = teamBase.JoinLevelMin;
        team.JoinType = teamBase.JoinType;
        team.JoinLevelMax = teamBase.JoinLevelMax;
        team.LevelLimit = teamBase.LevelLimit;
        team.teamName = teamBase.Name;

        HeroData[] heros = new HeroData[DataBase.HeroCount];
        int target = 0;
        // Stays 1 when the leader is not among the members.
        int leadLevel = 1;
        for (int i = 0; i < missionTeam.Pids.Count; i++)
        {
            Player.TeamPlayer member = missionTeam.Pids[i];
            Player.RoleBaseInfo info = member.RoleBaseInfo;
            if (info.Pid == AppGame.app.data.player.playerId)
            {
                // If the local player is not found, target stays 0 and the swap changes nothing.
                target = i;
            }
            if (info.Pid == team.teamLeaderId)
            {
                leadLevel = info.Level;
            }
            heros[i] = new HeroData(info.Pid, info.RoleId, TableRole.getJob(info.RoleId), info.Level, info.Nick, member.Status);
            heros[i].Power = member.FightNum;
            heros[i].items = new List<short>(info.EquipItemIds);
        }
        HeroData self = heros[target];
        heros[target] = heros[0];
        heros[0] = self;
        int index = 0;
        for (int i = missionTeam.Pids.Count; i < DataBase.HeroCount; i++)
        {
            heros[i] = new HeroData(0, 0, 0, 1, string.Empty, 0);
            heros[i].SetNpc(index++, leadLevel);
        }
        team.heros = heros;
    }

    /// <summary>
    /// Replaces the player's whole item list with the bag's items, each with its added attributes.
    /// </summary>
    void readItems(Item.InfoOut bag)
    {
        List<ItemData> items = new List<ItemData>();
        for (int i = 0; i < bag.Items.Count; i++)
        {
            Item.PlayerItem playerItem = bag.Items[i];
            ItemData item = new ItemData();
            item.id = playerItem.Id;
            item.itemId = playerItem.ItemId;
            item.num = playerItem.Num;
            item.isEquiped = playerItem.OnBody;
            item.adds = new List<AttributeData>();
            for (int k = 0; k < playerItem.Adds.Count; k++)
            {
                AttributeData attr = new AttributeData();
                attr.Type = playerItem.Adds[k].Type;
                attr.Value = playerItem.Adds[k].Value;
                item.adds.Add(attr);
            }
            items.Add(item);
        }
        AppGame.app.data.player.items = items;
    }
}
