/*
 * Left-clicking over this object sets two flags, then loads "lvl5gemsRandomBoard".
 */
using UnityEngine;

public class levelStarter : MonoBehaviour {
	public static bool canShowAd = false;
	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0)){
		canShowAd = true;
		GameData.isQuickMatch = true;
		Application.LoadLevel ("lvl5gemsRandomBoard");
		}
	}
}
