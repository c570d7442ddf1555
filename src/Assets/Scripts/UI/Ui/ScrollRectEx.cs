using UnityEngine.UI;

/// <summary>
/// 地图的滚动视图
/// </summary>
public class ScrollRectEx : ScrollRect
{
}
