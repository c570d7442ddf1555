/*
 * Looks up stat bonuses by job and level in the class's _list table, with one static getter per
 * stat. Each getter calls getListItem with the same pair, so every call scans the table again from
 * the start, and nothing is cached between calls.
 */
using UnityEngine;
using System;

namespace RenneVo.Data
{
public partial class TableJobAddData
{
    public TableJobAddData()
    {
    }

    /// <summary>
    /// Returns the first entry matching both job_id and level, scanning indices 0 through 883 in
    /// order, so a later duplicate pair is never reached.
    /// </summary>
    static CTJobAddData getListItem(int jobId, int level)
    {
        for (int i = 0; i < 884; i++)
        {
            CTJobAddData ctj = _list[i];
            if (ctj.job_id == jobId && ctj.level == level)
            {
                return _list[i];
            }
        }

        // Reached only when no scanned entry matches; for jobId 3 and level 7 the message reads
        // "error jobId=3,level=7".
        throw new Exception("error jobId=" + jobId + ",level=" + level);
    }

    public static int getHealth(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.health;
    }

    public static int getAttack(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.attack;
    }

    public static int getDefend(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.defend;
    }

    /// <summary>
    /// From speed onward the stats are returned as float, while health, attack and defend are int.
    /// </summary>
    public static float getSpeed(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.speed;
    }

    public static float getEnergy(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.energy;
    }

    public static float getCritialLevel(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.critial_level;
    }

    public static float getDodgeLevel(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.dodge_level;
    }

    public static float getHitLevel(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.hit_level;
    }

    public static float getBlockLevel(int jobId, int level)
    {
        CTJobAddData ctj = getListItem(jobId, level);
        return ctj.block_level;
    }
}
}
