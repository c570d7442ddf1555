/*
 * Holds one stat as a type code and value, names it via TableRoleAttributeType, and converts it to
 * a power score.
 */
using System;
using RenneVo.Data;

/// <summary>
/// 属性数据
/// </summary>
public class AttributeData
{
    public Int16 Type;    //属性类型
    public float Value;   //属性值

    public string Name
    {
        get
        {
            return TableRoleAttributeType.getName(this.Type);
        }
    }

    public int power
    {
        get {
            // Value is truncated before weighting, so Type 2 with 4.7 gives 4 * 3 = 12; unknown
            // types score 0.
            int p = 0;
            //攻击1，生命2，防御3 
            if (this.Type == 1)
            {
                p = (int)this.Value;
            }
            else if (this.Type == 2)
            {
                p = (int)this.Value * 3;
            }
            else if (this.Type == 3)
            {
                p = (int)this.Value * 5;
            }
            else
            {

                p = 0;
            }
            return p;
        }
    }


}
