/*
 * Covers the login scene: guest signup on a fresh device, role creation and its refusals, entering
 * with an existing role, and logging in again after the servers restart. EngineHost.Reset ends the
 * running game without losing the device's account, so the next Start shows what was kept, such as
 * the guest uid and the last chosen role. Requests such as Player.Login and Player.InitPlayer are
 * read back with Received.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginTests : GameFixture
{
    [Fact]
    public void A_fresh_device_signs_up_as_a_guest_shows_the_three_models_and_keeps_the_account()
    {
        Start();
        Assert.Empty(AppGame.app.data.player.roleInfos);
        Assert.True(AppGame.app.firstGame);
        // All three role slots on the login screen hold a model.
        Assert.Equal(3, Enumerable.Range(0, 3).Count(i => Find("roles" + i).GetComponentInChildren<Character>() != null));
        long uid = Received<CsNetwork.Player.LoginIn>("Player.Login").Single().UID;

        EngineHost.Reset();
        Start();
        Assert.False(AppGame.app.firstGame);
        // The second start logs in with the same uid as the first.
        Assert.Equal(uid, Received<CsNetwork.Player.LoginIn>("Player.Login").Last().UID);
    }

    [Fact]
    public void Creating_a_role_enters_the_main_scene_with_it_and_refuses_an_empty_nick_or_a_job_twice()
    {
        Start();
        Pick(1, "");
        EngineHost.Advance(1);
        // An empty nick is refused on the client: no InitPlayer request is sent.
        Assert.Empty(Received<CsNetwork.Player.InitPlayerIn>("Player.InitPlayer"));

        CreateRole(1, "Alice");
        PlayerData player = AppGame.app.data.player;
        Assert.Equal(("Alice", 1, 1), (player.nick, player.roleId, player.level));
        Assert.True(player.items.Count > 0);
        Assert.True(AppGame.app.firstLogin);

        EngineHost.Reset();
        Start();
        // The second head is chosen, but job 1 already exists, so creation is refused and only the
        // first InitPlayer request exists.
        EngineHost.Click(Find("heads1"));
        Pick(1, "Bob");
        EngineHost.Advance(0.5f);
        Assert.Contains("The role has been created", Screen());
        Assert.Single(Received<CsNetwork.Player.InitPlayerIn>("Player.InitPlayer"));
    }

    [Fact]
    public void An_existing_role_enters_with_its_progress_and_is_picked_again_next_time()
    {
        Start();
        CreateRole(0, "Alice");
        EngineHost.Reset();
        Start();
        EngineHost.Click(Find("heads1"));
        Pick(2, "Bob");
        InMain();
        // The chosen role's index, 1 for the second head, is remembered.
        Assert.Equal(1, AppGame.app.netWork.lastIndex);

        EngineHost.Reset();
        Start();
        Assert.Equal(2, AppGame.app.data.player.roleInfos.Count);
        // The next start preselects that head, so the start button enters as Bob.
        Assert.True(Find("heads1/select").activeSelf);
        EngineHost.Click(Find("btnStart"));
        InMain();
        PlayerData player = AppGame.app.data.player;
        Assert.Equal(("Bob", 5, 1), (player.nick, player.roleId, player.mission));
    }

    [Fact]
    public void After_the_server_restarts_the_game_logs_in_again_and_main_hears_of_it()
    {
        NewGame();
        bool reconnected = false;
        AppGame.app.gameEvent.addListner(EventManage.EventType.reconnect, () => reconnected = true);
        // The new servers take the same ports, so the game reconnects to the addresses it already
        // knows.
        int game = servers.GamePort, passport = servers.PassportPort;
        servers.Stop();
        servers = GameServer.StandInServers.Start(game, passport);
        Until(() => reconnected, 60);
        // After the reconnect, exactly one Player.Info was sent, for the current role.
        Assert.Equal(AppGame.app.data.player.roleId, Received<CsNetwork.Player.InfoIn>("Player.Info").Single().RoleId);
    }
}
