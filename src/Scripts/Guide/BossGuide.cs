/*
 * Points the guide overlay at a target; stopGuide hides the overlay and marks the guide done, and
 * does nothing when no guide is running.
 */
using UnityEngine;

//新手引导: 挑战Boss按钮
public static class BossGuide
{
	public static bool isGuided;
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
		isGuided = true;
		AppGame.app.ui.hide(UIConst.UIflag.Guide);
	}
}
