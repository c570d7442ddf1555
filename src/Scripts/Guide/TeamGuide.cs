/*
 * Runs the beginner guide overlay. Each step sets isGuiding, shows the Guide panel and moves its
 * Pointer child onto the target, and stopGuide hides the panel only while a guide is running.
 */
using UnityEngine;

//新手引导: 队伍按钮, 然后创建队伍按钮
public static class TeamGuide
{
	public static bool isGuiding;

	public static void nextStep1(GameObject target)
	{
		isGuiding = true;
		GameObject go = AppGame.app.ui.show(UIConst.UIflag.Guide);
		go.transform.Find("Pointer").position = target.transform.position;
	}

	public static void nextStep2(GameObject target)
	{
		nextStep1(target);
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
