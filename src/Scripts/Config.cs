/*
 * Groups game-wide constants into nested static classes for items, missions, player requirements
 * and progress flags. Process gives each step its own bit, so a set of finished steps fits in one
 * integer mask. The lower flags are int and the higher ones long, so code combining all of them
 * has to work in long.
 */
using CsNetwork;
using static CsNetwork.Mission;
using static CsNetwork.Role;
using RenneVo.Data;

public class Config
{
    /// <summary>
    /// 道具
    /// </summary>
    public static class Item
    {
        public const int QualityWhite = 0;            //品白
        public const int QualityBlue = 1;             //品蓝
        public const int InitBagNum = 30;             //初始装备背包个数 
    }

    /// <summary>
    /// 任务
    /// </summary>
    public static class Mission
    {
        /// <summary>
        /// Team size cap; it matches DataBase.HeroCount and the four-slot hero array TablePlayer
        /// builds.
        /// </summary>
        public const int TeamMaxMember = 4;                  //队伍最大人数
        public const int BoxAwardVaild = 1200;               //宝箱物品有效性时间
        public const int RollAbandonValue = -1;              //pass掉该物品
        public const int BoxMaxNum = 4;                       //宝箱数量最大值
        public const int ET_PLACE = 0;                       //普通怪
        public const int ET_SMALL_BOSS = 1;                  //小boss
        public const int ET_BIG_BOSS = 2;                    //大boss
        /* 0 旅途不允许申请, 1 旅途允许申请 */
        public const int TEAM_JOIN_TYPE_NO_APPLY = 0;
        public const int TEAM_JOIN_TYPE_APPLY = 1;
    }

    /// <summary>
    /// 角色
    /// </summary>
    public static class Player
    {
        /// <summary>
        /// Level and mission thresholds the player must reach before a job transfer.
        /// </summary>
        public const int TransferNeedLevel = 10;        //转职最低等级
        public const int TransferNeedMissionId = 15;    //转职最低副本
    }


    /// <summary>
    /// 流程标记
    /// </summary>
    public static class Process
    {
		/// <summary>
		/// Each flag is a distinct power of two, so steps combine with | and are tested with &amp;;
		/// a mask that may hold Forest14 or later needs a long.
		/// </summary>
		public const int StartGame = 1 << 0;
		public const int LoginGame = 1 << 1;
		public const int InitSelectRole = 1 << 2;
		public const int SelectRole = 1 << 3;
		public const int CreateRole = 1 << 4;
		public const int MainScene = 1 << 5;
		public const int FirstMonster =  1 << 6;
		public const int FinishFirstMonster =  1 << 7;
		public const int ClickBoss =  1 << 8;
		public const int FinishFirstBoss =  1 << 9;
		public const int ClickVictory =  1 << 10;
		public const int OpenRole =  1 << 11;
		public const int EquipItem =  1 << 12;
		public const int BackMain =  1 << 13;
		public const int ClickBoss2 = 1 << 14;
		public const int Forest3 = 1 << 15;
		public const int Forest4 = 1 << 16;
        public const int OpenTeam = 1 << 17;
        public const int Forest5 = 1 << 18;
        public const int Forest6 = 1 << 19;
        public const int Forest7 = 1 << 20;
        public const int Forest8 = 1 << 21;
        public const int OpenSkill = 1 << 22;
        public const int EquipSkill = 1 << 23;
        public const int Forest9 = 1 << 24;
        public const int Forest10 = 1 << 25;
        public const int Forest11 = 1 << 26;
        public const int Forest12 = 1 << 27;
        public const int Forest13 = 1 << 28;
        public const long Forest14 = 1 << 29;
        public const long Forest15 = (long)1 << 30;
        /// <summary>
        /// From bit 31 on, the shift must be done on a long: as an int, 1 &lt;&lt; 31 is negative
        /// and 1 &lt;&lt; 32 wraps back to 1.
        /// </summary>
        public const long Forest16 = (long)1 << 31;
        public const long Forest17 = (long)1 << 32;
        public const long Forest18 = (long)1 << 33;
        public const long Forest19 = (long)1 << 34;
        public const long Forest20 = (long)1 << 35;
        public const long FinishTransfer = (long)1 << 36;
    }

}
