/*
 * Hides the assigned dialog object while Escape is held or when this object is clicked with the
 * left button.
 */
using UnityEngine;

public class DissmisGamesDialog : MonoBehaviour {
    public GameObject dialog;
	
    void Update() {
        if (Input.GetKey(KeyCode.Escape)) {
            dialog.SetActive(false);
        }
    }

    void OnMouseDown() {
        if (Input.GetMouseButton(0)) {
            dialog.SetActive(false);
        }
    }
}
