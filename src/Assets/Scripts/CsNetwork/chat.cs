/*
 * Encodes and decodes chat messages as packed binary with no field tags. Size reports the encoded
 * length, Marshal writes the fields in a fixed order starting at offset n and returns the offset
 * after them, and Unmarshal reads them back in the same order. Because of this, Size, Marshal and
 * Unmarshal must list the same fields with the same widths. ChatHistoryOut nests ChatOut records,
 * and ReadCount checks each list length against the bytes left before allocating.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace CsNetwork
{

public class Chat
{
/// <summary>
/// Reads a uvarint count and throws IndexOutOfRangeException if the bytes left cannot hold that
/// many elements of at least minElemSize bytes each. For example, 10 bytes left with minElemSize 8
/// allow a count of at most 1.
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

public class ChatOut : IProtoObject
{
public long Pid;//玩家id
public string Nick;
public short RoleId;
public short Level;
public long Time;//发送时间
public string Msg;//内容
public ChatOut() {}
public int Size()
{
int s = 0;
s += 8;
s += Gobuf.StringSize(Nick);
s += 2;
s += 2;
s += 8;
s += Gobuf.StringSize(Msg);
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUint64((UInt64)(this.Pid), b, ref n);
Gobuf.WriteString(this.Nick, b, ref n);
Gobuf.WriteUint16((UInt16)(this.RoleId), b, ref n);
Gobuf.WriteUint16((UInt16)(this.Level), b, ref n);
Gobuf.WriteUint64((UInt64)(this.Time), b, ref n);
Gobuf.WriteString(this.Msg, b, ref n);
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.Pid = (long)Gobuf.ReadUint64(b, ref n);
this.Nick = Gobuf.ReadString(b, ref n);
// Signed fields round-trip bit for bit through unsigned casts, so a Level of -1 is written as
// 65535 and read back as -1.
this.RoleId = (short)Gobuf.ReadUint16(b, ref n);
this.Level = (short)Gobuf.ReadUint16(b, ref n);
this.Time = (long)Gobuf.ReadUint64(b, ref n);
// Msg is read as raw bytes and decoded as UTF-8 here, while Nick goes through ReadString.
this.Msg = Encoding.UTF8.GetString(Gobuf.ReadBytes(b, ref n));
return n;
}
};

public class ChatIn : IProtoObject
{
public string Msg;//内容
public ChatIn() {}
public int Size()
{
int s = 0;
s += Gobuf.StringSize(Msg);
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteString(this.Msg, b, ref n);
return n;
}
public int Unmarshal(byte[] b, int n)
{
this.Msg = Encoding.UTF8.GetString(Gobuf.ReadBytes(b, ref n));
return n;
}
};

public class ChatHistoryOut : IProtoObject
{
public List<ChatOut> List = new List<ChatOut>();
public ChatHistoryOut() {}
public int Size()
{
int s = 0;
s += Gobuf.UvarintSize((UInt64)(this.List.Count));
for (int i = 0; i < this.List.Count; i++)
{
    // Every element gets one presence byte, including null entries, to match what Marshal writes.
    s += 1;
    if (this.List[i] != null)
    {
        s += this.List[i].Size();
    }
}
return s;
}
public int Marshal(byte[] b, int n)
{
Gobuf.WriteUvarint((UInt64)(this.List.Count), b, ref n);
for (int i = 0; i < this.List.Count; i++)
{
    if (this.List[i] != null) 
    {
        b[n++] = (byte)1;
        n = this.List[i].Marshal(b, n);
    }
    else 
    {
        b[n++] = (byte)0;
    }
}
return n;
}
public int Unmarshal(byte[] b, int n)
{
// minElemSize is 1 because each element holds at least its presence byte. The List constructor
// sets Capacity to the count, so the loop runs once per element.
this.List = new List<ChatOut>(ReadCount(b, ref n, 1));
for (int _ = 0; _ < this.List.Capacity; _++)
{
    ChatOut each;
    // Any nonzero flag means a ChatOut follows, and a zero flag yields a null entry.
    if (b[n++] != 0) 
    {
        each = new ChatOut();
        n = each.Unmarshal(b, n);
    }
    else 
    {
        each = null;
    }
    this.List.Add(each);
}
return n;
}
};

public class ChatHistoryIn : IProtoObject
{
public ChatHistoryIn() {}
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
} // Chat
} // CsNetwork
