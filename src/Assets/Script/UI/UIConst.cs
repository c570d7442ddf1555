/// <summary>
/// Names every UI panel with an enum flag; getFlagName returns the flag's member name as text, so
/// UIflag.TeamSetting becomes "TeamSetting".
/// </summary>
public class UIConst
{
    //预制体 UI/<名字>/<名字>
    public enum UIflag
    {
        Alert,
        DefeatedTip,
        Guide,
        ItemChange,
        ItemInfo,
        LevelUp,
        Map,
        MyTeam,
        Offline,
        Pack,
        Pet,
        PlayerInfo,
        Question,
        Role,
        Roll,
        RollHandle,
        Set,
        Skill,
        Team,
        TeamApplyList,
        TeamSetting,
        Tip,
        Tip2,
        Toolbar,
        TopBar,
        Transfer,
        TransferRole,
        Tribe,
        Victory,
    }

    /// <summary>
    /// Relies on the enum's ToString, so renaming a member changes the name this returns.
    /// </summary>
    public static string getFlagName(UIflag flag)
    {
        return flag.ToString();
    }
}
