/*
 * Each frame shows this label's starting text only while the dialog matching its name is active,
 * adding the story level for names containing "Level". "Like" matches LikeDialog and "Rate"
 * matches RateDialog. Otherwise the label is blanked.
 */
using UnityEngine;

public class EnableLabel : MonoBehaviour {
    private GameObject go;

    private UILabel label;

    private string text;

	void Start() {
        label = GetComponent<UILabel>();
        // The starting text is kept once here, so blanking the label later doesn't lose it.
        text = label.text;
	}
    void Update() {
        if (name.Contains("Like")) {
            go = GameObject.Find("LikeDialog");
        } else if (name.Contains("Rate")) {
            go = GameObject.Find("RateDialog");
        }

        if (go != null && go.active) {
            if (name.Contains("Level")) { 
                label.text = text + GameData.storyLevel;
            } else { 
                label.text = text;
            }
        } else {
            label.text = string.Empty;
        }
    }
}
