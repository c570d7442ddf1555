/*
 * Exercises items and character screens: the bag and bulk sale, item info, attribute totals and
 * wearing gear, the skill slots, and job transfer, plus a few rules checked directly on the tables
 * and on PlayerData. Give has the server grant items as drops are granted, then waits until the
 * bag shows them; Open and ClickWait move through the screens and wait for each one. Requests such
 * as Item.Sell, Item.Wear, Skill.Use and Player.TransferRole are read back with Received to show
 * what the game sent.
 */
using System.Collections.Generic;
using System.Linq;
using CsNetwork;
using RenneVo.Data;
using UnityEngine;
using Xunit;

public class ItemTests : GameFixture
{
    /// <summary>
    /// Table ids used by name below: the first four are items passed to Give, the last two are
    /// skill ids compared with the SkillData slots.
    /// </summary>
    const int Club = 513, Spear = 519, PowerClub = 532, Ring = 514, Crash = 127, Recover = 142;

    /// <summary>
    /// Read on every use, so it follows the current data after Again.
    /// </summary>
    static SkillData Skills { get { return AppGame.app.data.skill; } }

    // items put in the bag by the server, as drops are
    void Give(params int[] itemIds)
    {
        // Waits until the bag has grown by the number of ids, with duplicates counted once each,
        // then advances so the screens show the new items.
        int count = Me.items.Count;
        foreach (int id in itemIds) servers.GiveItem(Me.playerId, id);
        Until(() => Me.items.Count == count + itemIds.Length);
        EngineHost.Advance(0.3f);
    }

    /// <summary>
    /// Joins the row's name text and its first value text, giving for example "Attack:" followed by
    /// the number, which is the form compared in the attribute checks.
    /// </summary>
    static string Attr(int row) { Transform t = Find("attrTxts" + row).transform; return t.Find("AttrNameTxt").GetComponent<UnityEngine.UI.Text>().text + t.Find("Value1").GetComponent<UnityEngine.UI.Text>().text; }

    /// <summary>
    /// The skill name is wrapped in markup, so matching "&gt;name&lt;" hits only the exact name;
    /// First throws if no row matches.
    /// </summary>
    static SkillItem Row(string name) { return Find("skillContent").GetComponentsInChildren<SkillItem>().First(s => s.skillNameTxt.text.Contains(">" + name + "<")); }

    [Fact]
    public void The_bag_lists_unworn_equipment_and_a_bulk_sale_removes_it_for_its_price()
    {
        NewGame();
        Open("tabs1", "Pack(Clone)");
        EngineHost.Click(Find("bulkSaleBtn"));
        EngineHost.Advance(0.2f);
        // Bulk sale on an empty bag only reports that it is empty.
        Assert.Contains("pack is empty!", Screen());

        Give(Club, Spear, PowerClub);
        // Three unworn items of a capacity of 30.
        Assert.Contains("equipNumTxt: \"3/30\"", Screen());
        long coins = Me.coins;
        EngineHost.Click(Find("bulkSaleBtn"));
        EngineHost.Advance(0.2f);
        ClickWait(Find("sellBtn"), () => EngineHost.Find("Alert(Clone)") != null);
        Assert.Contains("Do you really want to sell <color=#0567DAFF>3</color> items", Screen());
        // The wait ends only once the alert has gone back to the bag and the coin push has
        // arrived.
        ClickWait(Find("sureBtn"), () => EngineHost.Find("bulkSaleBtn") != null && Me.coins > coins);
        // The gain must equal the sum of the three table prices, sent in a single sell request
        // with three ids.
        long price = TableItem.getPrice(Club) + TableItem.getPrice(Spear) + TableItem.getPrice(PowerClub);
        Assert.Equal(coins + price, Me.coins);
        Assert.Equal(3, Received<Item.SellIn>("Item.Sell").Single().Ids.Count);
        Assert.Empty(Me.getItemsByType(ItemType.EQUIP));
        Assert.Contains("equipNumTxt: \"0/30\"", Screen());
        Assert.Contains("coinsTxt: \"" + (coins + price) + "\"", Screen());
    }

    [Fact]
    public void Item_info_opens_from_the_bag_and_from_an_equipment_slot()
    {
        NewGame();
        Give(PowerClub);
        Open("tabs1", "Pack(Clone)");
        PackItem item = Find("Pack(Clone)/content").GetComponentsInChildren<PackItem>().First(p => p.data != null);
        ClickWait(item.gameObject, () => EngineHost.Find("ItemInfo(Clone)") != null);
        Assert.Contains("nameTxt: \"Power Club\"\n    lvTxt: \"Lv.5\"\n    attrTxts0: \"Attack: +155\"\n    attrTxts1: \"Critical: +20\"", Screen());
        // Opened from the bag there is no change button; opened from a worn slot below there is
        // one.
        Assert.Null(EngineHost.Find("ItemInfo(Clone)/changeBtn"));

        Open("tabs3", "Role(Clone)");
        ClickWait(Find("equips0"), () => EngineHost.Find("ItemInfo(Clone)") != null);
        Assert.Contains("nameTxt: \"Fighter Club\"\n    lvTxt: \"Lv.1\"\n    attrTxts0: \"Attack: +60\"", Screen());
        Assert.NotNull(EngineHost.Find("ItemInfo(Clone)/changeBtn"));
    }

    [Fact]
    public void The_character_screen_sums_job_level_and_gear_and_wearing_from_a_slot_changes_them()
    {
        Player(1, 5);
        Give(PowerClub);
        Open("tabs3", "Role(Clone)");
        int job = Me.job, level = Me.level;
        // the rule: the job's values at its level plus the adds of the worn items (Fighter Club: attack 60, Fighter Amulet: health 126, ...)
        int Worn(int type) { return Me.items.Where(i => i.isEquiped).SelectMany(i => i.adds).Where(a => a.Type == type).Sum(a => (int)a.Value); }
        // Critical has no gear term because the starting gear checked here adds none.
        Assert.Equal(new[] { "Health:" + (TableJobAddData.getHealth(job, level) + Worn(1)), "Attack:" + (TableJobAddData.getAttack(job, level) + Worn(2)),
            "Armor:" + (TableJobAddData.getDefend(job, level) + Worn(3)), "Critical:" + TableJobAddData.getCritialLevel(job, level) },
            new[] { Attr(0), Attr(1), Attr(2), Attr(6) });
        int attack = TableJobAddData.getAttack(job, level) + Worn(2);
        int power = Me.power;

        ClickWait(Find("equips0"), () => EngineHost.Find("ItemInfo(Clone)") != null);
        Open("changeBtn", "ItemChange(Clone)");
        Assert.Contains("NameTxt: \"Power Club\"", Screen());
        ClickWait(Find("WearBtn"), () => EngineHost.Find("ItemChange(Clone)") == null);
        Assert.Equal(Me.items.Single(i => i.itemId == PowerClub).id, Received<Item.WearIn>("Item.Wear").Single().Id);
        // The Power Club's 155 attack replaces the Fighter Club's 60, so attack rises by 95, and
        // its 20 critical becomes the whole critical value.
        Assert.Equal(("Attack:" + (attack + 95), "Critical:20"), (Attr(1), Attr(6)));
        // The change screen shows the difference in green as +95.
        Assert.Contains("<color=#40ff60ff>Attack:</color><color=#40ff60ff>+95</color>", Screen());
        Assert.True(Me.power > power);
        // The Fighter Club goes back to the bag as the only unworn equipment.
        Assert.Equal(new[] { Club }, Me.getItemsByType(ItemType.EQUIP).Select(i => i.itemId));
    }

    [Fact]
    public void Skills_are_equipped_removed_refused_in_a_locked_slot_and_kept_after_reopening()
    {
        Player(8, 10);
        Open("tabs3", "Role(Clone)");
        Open("skillBtn", "Skill(Clone)", true);
        // The first special slot starts with Crash.
        Assert.Equal(Crash, Skills.SpecialSkill1);
        EngineHost.Click(Find("tabSmall/tabs2"));
        EngineHost.Advance(0.2f);
        // The second tab of the small tabs is refused as not open at this level.
        Assert.Contains("Not open", Screen());

        EngineHost.Click(Find("tabSmall/tabs1"));
        EngineHost.Advance(0.2f);
        EngineHost.Click(Row("Recover").changeBtn);
        EngineHost.Advance(0.2f);
        // Recover fills the empty second slot.
        Assert.Equal((Crash, Recover), (Skills.SpecialSkill1, Skills.SpecialSkill2));
        // moving Crash into this slot swaps it with Recover
        EngineHost.Click(Row("Crash").changeBtn);
        EngineHost.Advance(0.2f);
        Assert.Equal((Recover, Crash), (Skills.SpecialSkill1, Skills.SpecialSkill2));
        // Removing Crash empties its slot and shows a confirmation.
        EngineHost.Click(Row("Crash").dischargeBtn);
        EngineHost.Advance(0.2f);
        Assert.Contains("Skills removed successfully!", Screen());

        // Leaving the screen sends one Skill.Use carrying only the final slots, not one request
        // per change.
        ClickWait(Find("backBtn"), () => Received<CsNetwork.Skill.UseIn>("Skill.Use").Count == 1);
        CsNetwork.Skill.UseIn used = Received<CsNetwork.Skill.UseIn>("Skill.Use").Single();
        Assert.Equal((Recover, 0), (used.SpecialSkill1, used.SpecialSkill2));
        Again();
        Open("tabs3", "Role(Clone)");
        Open("skillBtn", "Skill(Clone)", true);
        Assert.Equal((Recover, 0), (Skills.SpecialSkill1, Skills.SpecialSkill2));
        Assert.NotNull(EngineHost.Find("equipSkills0/Icon"));
        // Slot 0 shows an icon, slot 1 the "kong" object instead.
        Assert.NotNull(EngineHost.Find("equipSkills1/kong"));
    }

    [Fact]
    public void Job_transfer_is_refused_below_level_10_or_mission_15_and_done_above()
    {
        // Sets the progress on the server, re-enters so the game loads it, and opens the transfer
        // screen.
        void OpenTransfer(int mission, int level)
        {
            servers.SetProgress(Me.playerId, mission, level);
            Again();
            Open("tabs3", "Role(Clone)");
            Open("transferBtn", "Transfer(Clone)", true);
        }
        string Refusal()
        {
            // Clicking the locked option shows why it is locked.
            EngineHost.Click(Find("lock1"));
            EngineHost.Advance(0.2f);
            return Screen();
        }
        NewGame();
        OpenTransfer(8, 5);
        // Level 5 is refused for the level; level 10 with mission 8 is refused for the mission.
        Assert.Contains("Level is not enough!", Refusal());
        OpenTransfer(8, 10);
        Assert.Contains("Customs clearance Forest15 open", Refusal());

        OpenTransfer(15, 10);
        Assert.Contains("jobNameTxt1: \"Guardian\"", Screen());
        Open("select1", "Alert(Clone)");
        ClickWait(Find("sureBtn"), () => EngineHost.Find("TransferRole(Clone)") != null);
        // The Guardian role id for index 0; after confirming, both the role and the job follow,
        // and the same id was sent in the request.
        int roleId = TableRole.getRoleId((int)TableJob.Job.Guardian, 0);
        Assert.Equal((roleId, (int)TableJob.Job.Guardian), (Me.roleId, Me.job));
        Assert.Equal(roleId, Received<Player.TransferRoleIn>("Player.TransferRole").Single().RoleId);
        // the Fighter Club (fighters only) comes off, the Fighter Ring (fighters, guardians, berserkers) stays on
        Assert.False(Me.items.Single(i => i.itemId == Club).isEquiped);
        Assert.True(Me.items.Single(i => i.itemId == Ring).isEquiped);
        Until(() => EngineHost.Find("TransferRole(Clone)/canvas") != null, 5);
        Open("btnHide", "Role(Clone)");
        // The weapon slot no longer shows a worn item.
        Assert.Null(EngineHost.Find("equips0/have"));

        Again();
        // The new role is kept after re-entering.
        Assert.Equal(roleId, Me.roleId);
    }

    [Fact]
    public void Items_are_for_the_jobs_of_their_mask_and_a_new_job_drops_the_gear_it_cannot_use()
    {
        // This test does not start the game, so the item table is loaded by hand.
        TableItem.init();
        // The Club's job key decodes to job 2 only, the Ring's to jobs 2, 14 and 15.
        Assert.Equal(new[] { 2 }, TableItem.getJobIds(TableItem.getJobKey(Club)));
        Assert.Equal(new[] { 2, 14, 15 }, TableItem.getJobIds(TableItem.getJobKey(Ring)));
        PlayerData player = new PlayerData { job = (int)TableJob.Job.Guardian, items = new List<ItemData>() };
        foreach (int id in new[] { Club, Ring, Spear })
            player.items.Add(new ItemData { id = id, itemId = id, isEquiped = id != Spear, adds = new List<AttributeData>() });
        player.checkEquipCanUse();
        // As a Guardian, the worn Club leaves the list, the worn Ring stays and the unworn Spear
        // stays too.
        Assert.Equal(new[] { Ring, Spear }, player.items.Select(i => i.itemId));
    }

    [Theory]
    [InlineData(0, new[] { 1, 7, 12, 15 })]
    [InlineData(1, new[] { 50, 55, 60, 65 })]
    public void Skill_slots_open_at_their_levels(int big, int[] levels)
    {
        // Unlock levels for the four slots of each group, with big as the group index.
        Assert.Equal(levels, Enumerable.Range(0, 4).Select(i => TableSkillEnum.getNeedUnLockLevel(big, i)));
        // Pins the enum values, so group 0 is the special skills and group 1 the passive ones.
        Assert.Equal((TableSkillEnum.SpecialSkill, TableSkillEnum.PassiveSkill), (0, 1));
    }
}
