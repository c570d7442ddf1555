/*
 * Moves the guide overlay's pointer onto each target in turn. The three steps share one body, so
 * each step calls show on the Guide panel again and moves its pointer, and stopGuide hides the
 * panel only while guiding.
 */
using UnityEngine;

//新手引导: 角色页签, 技能按钮, 然后第一个技能的更换按钮
public static class SkillGuide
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

	public static void nextStep3(GameObject target)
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
