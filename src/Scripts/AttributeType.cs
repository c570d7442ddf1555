/// <summary>
/// 属性类型(TableRoleAttributeType的id)
/// </summary>
public class AttributeType
{
    public const short MAXHP = 1;       //生命
    public const short ATTACK = 2;      //攻击
    public const short DEFEND = 3;      //防御
    public const short SPEED = 4;       //速度
    public const short CRITICAL = 5;    //暴击
    public const short NIMBLE = 6;      //闪避
    public const short ACCURACY = 7;    //命中
    public const short BLOCK = 8;       //格挡
}
