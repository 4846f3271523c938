using UnityEngine;

/// <summary>
/// Holds the running score and the board's size, in cells, of the level being played.
/// </summary>
public class GameManager : MonoBehaviour {
    public int score;
    public int boardWidth;
    public int boardHeight;
}
