using UnityEngine;
using RenneVo;
using RenneVo.Data;

/// <summary>
/// Buff
/// </summary>
public class BuffData : MonoBehaviour
{
    /// <summary>
    /// 类型
    /// </summary>
    public BuffContent.BuffType type;

    /// <summary>
    /// 施放者
    /// </summary>
    public Avatar release;

    /// <summary>
    /// 目标
    /// </summary>
    public Avatar target;

    /// <summary>
    /// 参数
    /// </summary>
    public int value;

    /// <summary>
    /// 时间
    /// </summary>
    public float time;

    /// <summary>
    /// 刷新时间
    /// </summary>
    public float lastRefectTime;

    /// <summary>
    /// 特效
    /// </summary>
    public GameObject effect;

    /// <summary>
    /// 获取浮点的值
    /// </summary>
    /// <returns>The float value.</returns>
    public float GetFloatValue()
    {
        if (BuffContent.IsFloatType(type))
            return value * 0.01f;
        else
            return value;
    }
}
