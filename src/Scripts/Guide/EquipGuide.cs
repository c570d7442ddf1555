/*
 * Points the guide overlay at a target; stopGuide hides it only while guiding and leaves
 * needGuiding as it is.
 */
using UnityEngine;

//新手引导: 第一次获得装备后打开角色界面
public static class EquipGuide
{
	public static bool needGuiding;
	public static bool isGuiding;

	public static void nextStep1(GameObject target)
	{
		isGuiding = true;
		GameObject go = AppGame.app.ui.show(UIConst.UIflag.Guide);
		go.transform.Find("Pointer").position = target.transform.position;
	}

	public static void stopGuide()
	{
		if (!isGuiding)
		{
			return;
		}
		isGuiding = false;
		AppGame.app.ui.hide(UIConst.UIflag.Guide);
	}
}
