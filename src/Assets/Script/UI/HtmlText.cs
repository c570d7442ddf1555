//Unity 富文本，颜色为 RRGGBBAA
public static class HtmlText
{
    public const string Black = "000000FF";
    public const string White = "FFFFFFFF";
    public const string Blue = "0567DAFF";
    public const string Green = "42FF61FF";
    public const string Brownness = "8B5A2BFF";
    public const string Exp = "00FF2CFF";
    public const string Time = "F8BB65FF";
    public const string Self = "FFFA54FF";
    public const string Team = "42A5FFFF";
    public const string Enemy = "FF2500FF";
    public const string Hurt = "FF7200FF";
    public const string Other = "C8C8C8FF";

    /// <summary>
    /// Wraps text in a Unity rich-text color tag, with color given as the eight hex digits and no
    /// '#'; for example, Format("Hit", Hurt) gives &lt;color=#FF7200FF&gt;Hit&lt;/color&gt;.
    /// </summary>
    public static string Format(string text, string color)
    {
        return "<color=#" + color + ">" + text + "</color>";
    }

    /// <summary>
    /// Puts the size tag outside the color tag, so Format("9", White, 20) yields
    /// &lt;size=20&gt;&lt;color=#FFFFFFFF&gt;9&lt;/color&gt;&lt;/size&gt;.
    /// </summary>
    public static string Format(string text, string color, int size)
    {
        return "<size=" + size + ">" + Format(text, color) + "</size>";
    }
}
