/*
 * Holds the local player's profile and bag, and answers bag queries by looking up each item's
 * type, subtype and job mask in RenneVo.Data.TableItem by its itemId. Most queries walk items in
 * order and include or skip entries by their isEquiped flag, and several also test the item's job
 * mask against the job field. Power and status are not stored here; they are forwarded to the
 * first hero of AppGame.app.data.team, so that team must hold a hero at index 0 before either is
 * used. Only removeItem and checkEquipCanUse remove entries from items; the other queries build
 * new lists.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;



public class PlayerData
{

    public List<CsNetwork.Player.RoleBaseInfo> roleInfos;
    public long playerId;
    public string nick;
    public long exp;
    public long expChangeNum;//一般是打怪获得的经验
    public long coins;
    public long coinsChangeNum;
    public int job;
    public int roleId;
    public float lastTime;
    public List<ItemData> items;
    public int mission;
    public OfflineData offline;
    public bool questionAnswered;

    /// <summary>
    /// Defaults to 1 until a value is assigned.
    /// </summary>
    public int level = 1;

    public int power
    {
        get
        {
            return AppGame.app.data.team.heros[0].Power;
        }

    }
    /// <summary>
    /// Reads and writes go straight through to heros[0], so setting it changes the hero record
    /// rather than this object.
    /// </summary>
    public sbyte status
    {
        get
        {
            return AppGame.app.data.team.heros[0].status;
        }
        set
        {
            AppGame.app.data.team.heros[0].status = value;
        }
    }


    /// <summary>
    /// True only when the job table gives a positive value for both next jobs of the current job,
    /// level is at least 10 and mission is at least 15; for example, level 12 with mission 14 still
    /// yields false.
    /// </summary>
    public bool transferIsAchieve
    {
        get
        {
            int nextjob1 = RenneVo.Data.TableJob.getNextJob1(job);
            int nextjob2 = RenneVo.Data.TableJob.getNextJob2(job);
            bool achieve = nextjob1 > 0 && nextjob2 > 0 && level >= 10 && mission >= 15;
            return achieve;
        }
    }

    /// <summary>
    /// Removes only the first item whose id equals uid, and does nothing when no item matches.
    /// </summary>
    public void removeItem(long uid)
    {
        //在背包中搜索这个物品
        for (int i = 0; i < items.Count; i++)
        {
            if (uid == items[i].id)
            {
                items.RemoveAt(i);
                break;
            }
        }
    }

    /// <summary>
    /// Matches on the item's instance id, not on its itemId table key, and returns null when the
    /// bag has no such entry.
    /// </summary>
    public ItemData getItemDataByUid(long uid)
    {
        //在背包中搜索这个物品
        for (int i = 0; i < items.Count; i++)
        {
            if (uid == items[i].id)
            {
                return items[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Counts unequipped items of the given table type; unlike the subtype overload, it applies no
    /// job filter.
    /// </summary>
    public int getItemCountByType(int itemType)
    {
        int amount = 0;
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            if (type == itemType && !items[i].isEquiped)
            {
                amount++;
            }
        }
        return amount;
    }

    public int getItemCountByTypeAndSubType(int itemType, int subType)
    {
        int amount = 0;
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            int stype = RenneVo.Data.TableItem.getSubType(items[i].itemId);
            long jobKey = RenneVo.Data.TableItem.getJobKey(items[i].itemId);

            // The job test shifts 1 left by job and checks that bit in the item's jobKey, or
            // accepts a jobKey of -1. For job 3 the bit is 8, so jobKey 10 (binary 1010) passes
            // and jobKey 5 (binary 0101) is skipped.
            bool jobOK = (((long)(1 << job)) & jobKey) == (1 << job) || jobKey == -1;
            if (!jobOK)
            {
                continue;
            }
            if (type == itemType && stype == subType && !items[i].isEquiped)
            {
                amount++;
            }
        }
        return amount;
    }

    /// <summary>
    /// Returns only unequipped items of the type, sorted by quality and then by level, both highest
    /// first; the result is a new list, so the bag order is untouched.
    /// </summary>
    public List<ItemData> getItemsByType(int itemType)
    {
        List<ItemData> datas = new List<ItemData>();
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            if(items[i].isEquiped)
            {
                continue;
            }
            if (type == itemType)
            {
                datas.Add(items[i]);
            }
        }

        datas = datas.OrderByDescending(item => item.quality).ThenByDescending(item => item.level).ToList();
        return datas;
    }

    /// <summary>
    /// Unlike getItemsByType, this keeps equipped items and drops items that the current job cannot
    /// use.
    /// </summary>
    public List<ItemData> getItemsByTypeAndSubType(int itemType, int subType)
    {
        List<ItemData> datas = new List<ItemData>();
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            int stype = RenneVo.Data.TableItem.getSubType(items[i].itemId);
            long jobKey = RenneVo.Data.TableItem.getJobKey(items[i].itemId);
            bool jobOK = (((long)(1 << job)) & jobKey) == (1 << job) || jobKey == -1;
            if (!jobOK)
            {
                continue;
            }
            if (type == itemType && stype == subType)
            {
                datas.Add(items[i]);
            }
        }

        // Equipped items come first because OrderByDescending puts true before false; ties are
        // then broken by power and then by quality, highest first.
        datas = datas.OrderByDescending(item => item.isEquiped).ThenByDescending(item => item.power).ThenByDescending(item => item.quality).ToList();
        return datas;
    }

    /// <summary>
    /// Counts unequipped items of type 1 and reports true once there are 30 or more; the temporary
    /// list is used only for its count.
    /// </summary>
    public bool getEquipBagIsFullByType()
    {
        List<ItemData> datas = new List<ItemData>();
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            if (type == 1 && !items[i].isEquiped)
            {
                datas.Add(items[i]);
            }
        }

        return datas.Count >= 30;
    }

    /// <summary>
    /// Checks subtypes 1 through 7 in order and returns true at the first subtype with any
    /// candidate from getBetterEquipsBySubtype, so later subtypes are not examined.
    /// </summary>
    public bool getBetterEquipsByBag()
    {
        bool have = false;
        for (int i = 1; i < 8; i++)
        {
            have = getBetterEquipsBySubtype(i).Count > 0;
            if (have)
            {
                return have;
            }
        }
        return have;
    }

    /// <summary>
    /// Returns the first equipped type-1 item with this subtype, or null; no job filter is applied
    /// here.
    /// </summary>
    public ItemData getEquipBySubType(int subType)
    {
        //穿上的装备
        for (int i = 0; i < items.Count; i++)
        {
            int type = RenneVo.Data.TableItem.getType(items[i].itemId);
            int stype = RenneVo.Data.TableItem.getSubType(items[i].itemId);
            if (type == 1 && subType == stype && items[i].isEquiped)
            {
                return items[i];
            }
        }
        return null;
    }

    public List<ItemData> getEquipsByIsEquiped()
    {
        List<ItemData> datas = new List<ItemData>();
        //穿上的装备
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].isEquiped)
            {
                datas.Add(items[i]);
            }
        }
        return datas;
    }

    /// <summary>
    /// Returns the table itemIds of equipped items in bag order, each cast to short.
    /// </summary>
    public List<short> getEquipIdsByIsEquiped()
    {
        List<short> datas = new List<short>();
        //穿上的装备
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].isEquiped)
            {
                datas.Add((short)items[i].itemId);
            }
        }
        return datas;
    }

    /// <summary>
    /// Works in two passes: the first finds the worn type-1 item of this subtype that the job can
    /// use, keeping the last match if several are equipped, and the second collects usable items of
    /// the same type and subtype.
    /// </summary>
    public List<ItemData> getBetterEquipsBySubtype(int subType)
    {
        List<ItemData> datas = new List<ItemData>();
        ItemData wearItem = null;
        int type = 1;
        int stype = subType;
        //穿上的武器
        for (int i = 0; i < items.Count; i++)
        {
            int _type = RenneVo.Data.TableItem.getType(items[i].itemId);
            int _stype = RenneVo.Data.TableItem.getSubType(items[i].itemId);
            long jobKey = RenneVo.Data.TableItem.getJobKey(items[i].itemId);
            bool jobOK = (((long)(1 << job)) & jobKey) == (1 << job) || jobKey == -1;
            if (!jobOK)
            {
                continue;
            }
            if (_type == type && stype == _stype && items[i].isEquiped)
            {
                wearItem = items[i];
            }
        }

        for (int i = 0; i < items.Count; i++)
        {
            int _type = RenneVo.Data.TableItem.getType(items[i].itemId);
            int _stype = RenneVo.Data.TableItem.getSubType(items[i].itemId);
            long jobKey = RenneVo.Data.TableItem.getJobKey(items[i].itemId);
            bool jobOK = (((long)(1 << job)) & jobKey) == (1 << job) || jobKey == -1;
            if (!jobOK)
            {
                continue;
            }
            if (_type == type && _stype == stype)
            {
                // The loop over adds only decides whether to add the item once, so an item whose
                // adds list is empty is never returned. With a worn item, only items of strictly
                // higher power qualify, which excludes the worn item itself; with nothing worn,
                // every usable item that has adds qualifies.
                for (int j = 0; j < items[i].adds.Count; j++)
                {
                    if (wearItem != null)
                    {
                        if (wearItem.power < items[i].power)
                        {
                            datas.Add(items[i]);
                            break;
                        }
                    }
                    else
                    {
                        datas.Add(items[i]);
                        break;
                    }
                }
            }
        }
        return datas;
    }
    //检查装备身上的装备是否都可用，不可用则移除
    public void checkEquipCanUse()
    {

        // Items that fail the job test are removed from items altogether, not just unequipped. The
        // i-- after RemoveAt makes the loop revisit slot i, which now holds the element that
        // shifted down, so that element is not skipped.
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].isEquiped)
            {
                long jobKey = RenneVo.Data.TableItem.getJobKey(items[i].itemId);
                bool jobOK = (((long)(1 << job)) & jobKey) == (1 << job) || jobKey == -1;
                if (!jobOK)
                {
                    items.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
