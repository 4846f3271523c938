/*
 * On start in scene "map" or "map2", an inactive lockIcon sets the second or third map flag.
 */
using UnityEngine;

public class UnlockNextMap : MonoBehaviour {
	public GameObject lockIcon;
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName.Equals ("map")) {
			if(!lockIcon.activeInHierarchy)
			{
				GameData.mapTwoUnlocked = true;
			}
		}
		else if (Application.loadedLevelName.Equals ("map2")) {
			if(!lockIcon.activeInHierarchy)
			{
				GameData.mapThreeUnlocked = true;
			}
		}
	}
}
