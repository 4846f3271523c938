using UnityEngine;

/// <summary>
/// The player's coins. The total is kept in PlayerPrefs, so it carries from scene to scene.
/// </summary>
public class CoinsController : MonoBehaviour {

    /// <summary>
    /// A negative amount spends coins.
    /// </summary>
    public void AddCoins(int amount) {
        PlayerPrefs.SetInt("coins", getCoins() + amount);
    }

    public int getCoins() {
        return PlayerPrefs.GetInt("coins", 0);
    }
}
