/*
 * Encodes and decodes item messages in the same packed layout as the chat messages: fixed-width
 * integers, one-byte booleans, and lists prefixed by a uvarint count. Size must equal the bytes
 * Marshal writes so callers can size the buffer, and Unmarshal reads the fields in the order
 * Marshal wrote them. PlayerItem and NotifyItemChangeOutItems share one layout and both embed
 * AddAttribute lists, while InfoOut and NotifyItemChangeOut wrap lists of them. The minElemSize
 * passed to ReadCount is each element's smallest encoded length.
 */
using System;
using System.Collections.Generic;

namespace CsNetwork
{
public class Item
{
/// <summary>
/// Rejects a count larger than the remaining buffer could hold before the List is allocated. For
/// example, with 20 bytes left and minElemSize 6, any count above 3 throws.
/// </summary>
private static int ReadCount(byte[] b, ref int n, int minElemSize)
{
UInt64 count = Gobuf.ReadUvarint(b, ref n);
if (n > b.Length || count > (UInt64)((b.Length - n) / minElemSize))
{
    throw new IndexOutOfRangeException();
}
return (Int32)count;
}

/// <summary>
/// This message has no fields, so Size is 0 and Marshal and Unmarshal return n unchanged. SellOut
/// and InfoIn work the same way.
/// </summary>
public class WearOut : IProtoObject
{
public WearOut() {}
public int Size()
{
int s = 0;
return s;
}
public int Marshal(byte[] b, int n)
{
return n;
}
public int Unmarshal(byte[] b, int n)
{
return n;
}
};

public class WearIn : IProtoObject
{
public long Id;//物品唯一id
public WearIn() {}
public int Size()
{
int s = 0;
s += 8;
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUint64((UInt64)(this.Id), b, ref n);
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.Id = (long)Gobuf.ReadUint64(b, ref n);
return n;
}
};

public class SellOut : IProtoObject
{
public SellOut() {}
public int Size()
{
int s = 0;
return s;
}
public int Marshal(byte[] b, int n)
{
return n;
}
public int Unmarshal(byte[] b, int n)
{
return n;
}
};

public class SellIn : IProtoObject
{
public List<long> Ids = new List<long>();//物品唯一id
public SellIn() {}
public int Size()
{
int s = 0;
// Each id is a fixed 8 bytes, so 3 ids take 1 count byte plus 24, giving 25 bytes.
s += Gobuf.UvarintSize((UInt64)(this.Ids.Count)) + this.Ids.Count * 8;
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUvarint((UInt64)(this.Ids.Count), b, ref n);
for (int i = 0; i < this.Ids.Count; i++)
{
    Gobuf.WriteUint64((UInt64)(this.Ids[i]), b, ref n);
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
// 8 matches the fixed width of each id.
this.Ids = new List<long>(ReadCount(b, ref n, 8));
for (int _ = 0; _ < this.Ids.Capacity; _++)
{
    long each = (long)Gobuf.ReadUint64(b, ref n);
    this.Ids.Add(each);
}
return n;
}
};

public class PlayerItem : IProtoObject
{
public long Id;//物品唯一id
public short ItemId;//物品配置id
public int Num;//数量
public bool OnBody; //是否已装备在身上 true 是 | false 否
public List<AddAttribute> Adds = new List<AddAttribute>();
public PlayerItem() {}
public int Size()
{
int s = 0;
s += 8;
s += 2;
s += 4;
s += 1;
s += Gobuf.UvarintSize((UInt64)(this.Adds.Count));
for (int i = 0; i < this.Adds.Count; i++)
{
    s += this.Adds[i].Size();
}
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUint64((UInt64)(this.Id), b, ref n);
Gobuf.WriteUint16((UInt16)(this.ItemId), b, ref n);
Gobuf.WriteUint32((UInt32)(this.Num), b, ref n);
// OnBody takes one byte. Unmarshal treats only the value 1 as true, so any other byte reads as
// false.
b[n++] = this.OnBody ? (byte)1 : (byte)0;
Gobuf.WriteUvarint((UInt64)(this.Adds.Count), b, ref n);
for (int i = 0; i < this.Adds.Count; i++)
{
    n = this.Adds[i].Marshal(b, n);
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.Id = (long)Gobuf.ReadUint64(b, ref n);
this.ItemId = (short)Gobuf.ReadUint16(b, ref n);
// Num round-trips through UInt32, so negative values survive the casts unchanged.
this.Num = (int)Gobuf.ReadUint32(b, ref n);
this.OnBody = (b[n++] == 1);

// 6 is the fixed AddAttribute size: 2 bytes for Type plus 4 for Value.
this.Adds = new List<AddAttribute>(ReadCount(b, ref n, 6));
for (int _ = 0; _ < this.Adds.Capacity; _++)
{
    AddAttribute each = new AddAttribute();
    n = each.Unmarshal(b, n);
    this.Adds.Add(each);
}
return n;
}
};

/// <summary>
/// Uses the same byte layout as PlayerItem (8-byte id, 2-byte config id, 4-byte count, 1-byte flag,
/// counted AddAttribute list), so either type decodes the other's bytes.
/// </summary>
public class NotifyItemChangeOutItems : IProtoObject
{
public long PlayerItemId;//玩家物品id
public short ItemId;//物品配置id
public int Num;//数量
public bool OnBody;
public List<AddAttribute> Adds = new List<AddAttribute>();
public NotifyItemChangeOutItems() {}
public int Size()
{
int s = 0;
s += 8;
s += 2;
s += 4;
s += 1;
s += Gobuf.UvarintSize((UInt64)(this.Adds.Count));
for (int i = 0; i < this.Adds.Count; i++)
{
    s += this.Adds[i].Size();
}
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUint64((UInt64)(this.PlayerItemId), b, ref n);
Gobuf.WriteUint16((UInt16)(this.ItemId), b, ref n);
Gobuf.WriteUint32((UInt32)(this.Num), b, ref n);
b[n++] = this.OnBody ? (byte)1 : (byte)0;
Gobuf.WriteUvarint((UInt64)(this.Adds.Count), b, ref n);
for (int i = 0; i < this.Adds.Count; i++)
{
    n = this.Adds[i].Marshal(b, n);
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.PlayerItemId = (long)Gobuf.ReadUint64(b, ref n);
this.ItemId = (short)Gobuf.ReadUint16(b, ref n);
this.Num = (int)Gobuf.ReadUint32(b, ref n);
this.OnBody = (b[n++] == 1);

this.Adds = new List<AddAttribute>(ReadCount(b, ref n, 6));
for (int _ = 0; _ < this.Adds.Capacity; _++)
{
    AddAttribute each = new AddAttribute();
    n = each.Unmarshal(b, n);
    this.Adds.Add(each);
}
return n;
}
};

public class NotifyItemChangeOut : IProtoObject
{
public List<NotifyItemChangeOutItems> Items = new List<NotifyItemChangeOutItems>();
public NotifyItemChangeOut() {}
public int Size()
{
int s = 0;
s += Gobuf.UvarintSize((UInt64)(this.Items.Count));
for (int i = 0; i < this.Items.Count; i++)
{
    // Unlike the chat history list there is no presence byte, so every entry must be non-null.
    s += this.Items[i].Size();
}
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUvarint((UInt64)(this.Items.Count), b, ref n);
for (int i = 0; i < this.Items.Count; i++)
{
    n = this.Items[i].Marshal(b, n);
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
// 16 is the smallest encoded element: 15 fixed bytes plus at least one byte for the Adds count.
this.Items = new List<NotifyItemChangeOutItems>(ReadCount(b, ref n, 16));
for (int _ = 0; _ < this.Items.Capacity; _++)
{
    NotifyItemChangeOutItems each = new NotifyItemChangeOutItems();
    n = each.Unmarshal(b, n);
    this.Items.Add(each);
}
return n;
}
};

public class InfoOut : IProtoObject
{
public short EquipBagNum;//装备背包数量上限
public List<PlayerItem> Items = new List<PlayerItem>();
public InfoOut() {}
public int Size()
{
int s = 0;
s += 2;
s += Gobuf.UvarintSize((UInt64)(this.Items.Count));
for (int i = 0; i < this.Items.Count; i++)
{
    s += this.Items[i].Size();
}
return s;
}
public int Marshal(byte[] b, int n)
{
// EquipBagNum precedes the list, so Unmarshal reads it before the count.
Gobuf.WriteUint16((UInt16)(this.EquipBagNum), b, ref n);
Gobuf.WriteUvarint((UInt64)(this.Items.Count), b, ref n);
for (int i = 0; i < this.Items.Count; i++)
{
    n = this.Items[i].Marshal(b, n);
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.EquipBagNum = (short)Gobuf.ReadUint16(b, ref n);
// PlayerItem has the same 16-byte minimum as NotifyItemChangeOutItems.
this.Items = new List<PlayerItem>(ReadCount(b, ref n, 16));
for (int _ = 0; _ < this.Items.Capacity; _++)
{
    PlayerItem each = new PlayerItem();
    n = each.Unmarshal(b, n);
    this.Items.Add(each);
}
return n;
}
};

public class InfoIn : IProtoObject
{
public InfoIn() {}
public int Size()
{
int s = 0;
return s;
}
public int Marshal(byte[] b, int n)
{
return n;
}
public int Unmarshal(byte[] b, int n)
{
return n;
}
};

/// <summary>
/// A fixed 6-byte record. Lists of it rely on this size when they pass minElemSize 6 to ReadCount,
/// so changing the fields means changing those calls.
/// </summary>
public class AddAttribute : IProtoObject
{
public short Type;
public int Value;
public AddAttribute() {}
public int Size()
{
int s = 0;
s += 2;
s += 4;
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUint16((UInt16)(this.Type), b, ref n);
Gobuf.WriteUint32((UInt32)(this.Value), b, ref n);
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.Type = (short)Gobuf.ReadUint16(b, ref n);
this.Value = (int)Gobuf.ReadUint32(b, ref n);
return n;
}
};
} // Item
} // CsNetwork
