/*
 * Plain record of offline time, level, experience, gold, leftover items and mission.
 */
using System;

public class OfflineData
{
    public Int64 offlineTime;
    public Int32 lastLevel;
    public Int64 exp;
    public Int64 gold;
    public int LeaveItemNum;
    public int lastMission;
}
