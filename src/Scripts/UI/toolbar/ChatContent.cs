/// <summary>
/// Holds one chat line's data: the message, an optional time prefix, the channel, the sending hero
/// and its kind.
/// </summary>
public class ChatContent
{
	public enum Type
	{
		chat,
		system
	}

	//同一SubType(非none)的消息只保留一条, 后来的覆盖前面的
	public enum SubType
	{
		none,
		recordCountdown
	}

	public string msg;
	public string timeMsg;
	public Toolbar.Channel channel;
	public HeroData heroData;
	public Type type;
	public SubType subType;
}
