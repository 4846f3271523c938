using UnityEngine;

// Stand-in for the NGUI label: a script that holds the text it shows.
public class UILabel : MonoBehaviour {
    public string text = string.Empty;
}
