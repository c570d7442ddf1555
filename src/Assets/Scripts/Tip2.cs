/*
 * Shows a persistent text popup through one cached instance. Show opens the panel only when
 * nothing is cached and otherwise just replaces the text; the panel stays until Hide clears the
 * cache.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CsNetwork;

public class Tip2 : MonoBehaviour
{
	public static Tip2 instance;
	public Text descTxt;
	public static void Show(string desc)
	{
		if (instance == null)
		{
			GameObject obj = AppGame.app.ui.show(UIConst.UIflag.Tip2);
			instance = obj.GetComponent<Tip2>();
		}
		instance.render(desc);
	}
	
	public static void Hide()
	{
		if (!instance)
		{
			return;
		}
		AppGame.app.ui.hide(UIConst.UIflag.Tip2);
		instance = null;
	}
	
	public void render(Hashtable data)
	{
		
	}
	
	public void render(string desc)
	{
		descTxt.text = desc;
	}

}
