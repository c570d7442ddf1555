using System;

/// <summary>
/// 时间工具
/// </summary>
public static class DateTimeTool
{
    /// <summary>
    /// Unix 时间戳: true 秒, false 毫秒
    /// </summary>
    public static long GetTimeStamp(bool bflag)
    {
        long ms = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        return bflag ? ms / 1000 : ms;
    }

    /// <summary>
    /// 当前时刻 "HH:mm:ss"
    /// </summary>
    public static string GetNowSecondString()
    {
        return DateTime.Now.ToString("HH:mm:ss");
    }

    /// <summary>
    /// 倒计时 "mm:ss" (一小时以上 "h:mm:ss")
    /// </summary>
    public static string GetSecondString(int seconds)
    {
        if (seconds < 0)
            seconds = 0;
        if (seconds >= 3600)
            return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
        return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
    }

    /// <summary>
    /// 倒计时 "mm:ss"
    /// </summary>
    public static string GetSecondString1(int seconds)
    {
        return GetSecondString(seconds);
    }

    /// <summary>
    /// 时长 "1h 02m" (一小时内 "5m 03s")
    /// </summary>
    public static string GetSecondString3(long seconds)
    {
        if (seconds < 0)
            seconds = 0;
        if (seconds >= 3600)
            return string.Format("{0}h {1:00}m", seconds / 3600, seconds / 60 % 60);
        return string.Format("{0}m {1:00}s", seconds / 60, seconds % 60);
    }
}
