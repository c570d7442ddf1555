/*
 * Demonstrates a client session: Start opens the connection, and Update polls each frame until the
 * status is Connected, then opens a virtual connection and sends a login request. Replies arrive
 * through the callbacks passed to SendAndProcess, and the login callback in turn sends either a
 * player-init request or a player-info request. On later frames Update keeps calling Process while
 * the virtual connection stays open.
 */
using UnityEngine;
using CsNetwork;
using System;

class CsNetworkDemo : MonoBehaviour
{

    public string host = "game-server.example";
    public int port = 10010;
    CsNetwork.CsNetwork _net1;

    VirtualConn virtualconn;


    bool connect = false;

    // Use this for initialization
    void Start()
    {
        connect = false;
        _net1 = new CsNetwork.CsNetwork();


        if (!connect)
        {
            _net1.Connect(host, port);
        }




    }

    // Update is called once per frame
    void Update()
    {
        // connect becomes true before any request is sent and is never reset, so the Dail and the
        // login request happen only once; after that, virtualconn is set for the else branch.
        if (!connect && _net1.Status == NetworkStatus.Connected)
        {
            connect = true;
            virtualconn = _net1.Dail(10);
            CsNetwork.Player.LoginIn alogin = new CsNetwork.Player.LoginIn();
            virtualconn.SendAndProcess(ProtoAuto.PlayerLoginKey, alogin, LoginDo);
        }
        else if (connect && !virtualconn.Closed)
        {
            virtualconn.Process();
        }

    }

    void OnApplicationQuit()
    {
        // Closes only when the login step has started, since connect stays false until the first
        // frame that sees Connected.
        if (connect)
        {
            _net1.Close(null);
        }
    }

    /// <summary>
    /// Expects the reply to be a LoginOut. A first-time login status sends InitPlayerIn with a
    /// nick, and any other status requests the player's info instead.
    /// </summary>
    void LoginDo(string key, IProtoObject data)
    {
        CsNetwork.Player.LoginOut  login = data as CsNetwork.Player.LoginOut;
        if (login.Status == CsNetwork.Player.LoginStatus.LOGIN_STATUS_FIRST_TIME)
        {
            CsNetwork.Player.InitPlayerIn init = new CsNetwork.Player.InitPlayerIn();
            init.Nick = "abc乱码来了";
            virtualconn.SendAndProcess(ProtoAuto.PlayerInitPlayerKey, init, OnInitOut);
        }
        else
        {
            CsNetwork.Player.InfoIn player = new CsNetwork.Player.InfoIn();
            virtualconn.SendAndProcess(ProtoAuto.PlayerInfoKey, player, OnInfoOut);
        }

    }

    void OnStartBattle(string key,IProtoObject data)
    {
        Debug.Log(key);
        CsNetwork.Mission.StartBattleOut battle = data as CsNetwork.Mission.StartBattleOut;
        Debug.LogFormat("battle out {0} {1}", battle.Fighters.Count, battle.RandSeed);
    }


    void OnInitOut(string key,IProtoObject data)
    {
        CsNetwork.Player.InitPlayerOut init = data as CsNetwork.Player.InitPlayerOut;
        Debug.LogFormat("OnInitOut {0} {1} ", init.PlayerId, init.Status);
    }

    void OnInfoOut(string key, IProtoObject data)
    {
        CsNetwork.Player.InfoOut info = data as CsNetwork.Player.InfoOut;
    }

    // demo 工具
    public static void printbytes(byte[] bs)
    {
        // Appends each byte's decimal value followed by a dot, so the bytes {1, 255} print as
        // "1.255.".
        string s = string.Empty;
        foreach (byte b in bs)
        {
            s = s + b.ToString()+".";
        }
        Debug.Log(s);
    }
}
