/*
 * Caches the team box list from a TeamBoxInfoOut and keeps it current as single BoxInfo updates
 * arrive, matching boxes by BoxId. The Data property must be assigned before any other member is
 * used, because every member reads the private field directly. Reading Data also prunes expired
 * boxes, while the other methods work on the list as it stands, without pruning.
 */
using static CsNetwork.Mission;

public class TribeData
{
    private TeamBoxInfoOut data;
    /// <summary>
    /// True when any roll entry of any item in any box belongs to the local player's playerId and
    /// has a Roll of 0.
    /// </summary>
    public bool hasRollBox()
    {
        for (int i = 0; i < data.Boxes.Count; i++)
        {
            for (int j = 0; j < data.Boxes[i].Items.Count; j++)
            {
                for (int k = 0; k < data.Boxes[i].Items[j].Rolls.Count; k++)
                {
                    if (data.Boxes[i].Items[j].Rolls[k].Pid == AppGame.app.data.player.playerId && data.Boxes[i].Items[j].Rolls[k].Roll == 0)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public BoxInfo getBoxdataById(long id)
    {
        for (int i = 0; i < data.Boxes.Count; i++)
        {
            if (data.Boxes[i].BoxId == id)
            {
                return data.Boxes[i];
            }
        }
        return null;
    }
    public TeamBoxInfoOut Data
    {
        get
        {
            for (int i = 0; i < data.Boxes.Count; i++)
            {
                // A box is dropped once AwardTime plus 1200 is at or before the current timestamp;
                // for an AwardTime of 1000 and a timestamp of 2200, leftTime is 0 and the box is
                // removed. Reading this getter therefore changes the cached list, and the i--
                // keeps the element that shifts down from being skipped.
                int leftTime = (int)(data.Boxes[i].AwardTime + 1200L - DateTimeTool.GetTimeStamp(true));
                if (leftTime <= 0)
                {
                    data.Boxes.RemoveAt(i);
                    i--;
                }
            }
            return data;
        }

        set
        {
            data = value;
        }
    }

    /// <summary>
    /// The parameter shadows the field, which is why the cache is reached through this.data. After
    /// replacing the matching box, the method counts the items whose every roll is Taked or has a
    /// Roll of -1, and removes the box when all items qualify. An item with no rolls counts as
    /// settled because 0 &gt;= 0, and a box with no items is removed at once.
    /// </summary>
    public void refreshData(BoxInfo data)
    {
        for (int i = 0; i < this.data.Boxes.Count; i++)
        {
            if (data.BoxId == this.data.Boxes[i].BoxId)
            {
                this.data.Boxes[i] = data;
                int rollTakenAmount = 0;
                for (int l = 0; l < this.data.Boxes[i].Items.Count; l++)
                {
                    int taked = 0;
                    for (int m = 0; m < this.data.Boxes[i].Items[l].Rolls.Count; m++)
                    {
                        if (this.data.Boxes[i].Items[l].Rolls[m].Taked || this.data.Boxes[i].Items[l].Rolls[m].Roll == -1)
                        {
                            taked++;
                        }
                    }
                    if (taked >= this.data.Boxes[i].Items[l].Rolls.Count)
                    {
                        rollTakenAmount++;
                    }
                }
                if (rollTakenAmount >= this.data.Boxes[i].Items.Count)
                {
                    this.data.Boxes.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the box with the same BoxId in place, keeping its position, or appends the box when
    /// none matches.
    /// </summary>
    public void addData(BoxInfo data)
    {
        for (int i = 0; i < this.data.Boxes.Count; i++)
        {
            if (this.data.Boxes[i].BoxId == data.BoxId)
            {
                this.data.Boxes[i] = data;
                return;
            }
        }
        this.data.Boxes.Add(data);
    }

    public void removeData(BoxInfo data)
    {
        for (int i = 0; i < this.data.Boxes.Count; i++)
        {
            if (this.data.Boxes[i].BoxId == data.BoxId)
            {
                this.data.Boxes.RemoveAt(i);
                break;
            }
        }
    }
}
