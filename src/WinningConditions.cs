using UnityEngine;

/// <summary>
/// The moves and the time, in seconds, that the level being played allows.
/// </summary>
public class WinningConditions : MonoBehaviour {
    public int allowedMoves;
    public float TimeGiven;
}
