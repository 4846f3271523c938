/*
 * Lets the player spend 300 coins on one more allowed move and 10 more given time by clicking this
 * object. The coin balance is checked at start and after each purchase, and once it is below 300
 * the object and its dollar sprite switch to their disabled sprites.
 */
using UnityEngine;

public class ExtraMoveSpriteSetter : MonoBehaviour {
    public Sprite disabled;
    public Sprite dolarDisabled;
    /// <summary>
    /// Only CheckCoinsAmount sets this, and clicks are ignored while it is false.
    /// </summary>
    bool enabled = false;
    public GameObject dolar;
    SpriteRenderer dolarRenderer;

    void Start()
    {
        dolarRenderer = dolar.GetComponent<SpriteRenderer>();
        CheckCoinsAmount(GameObject.Find("CoinsHolder"));
    }

    void OnMouseOver() {
        if(Input.GetMouseButtonDown(0) && enabled)
        {
            GameObject gameManager = GameObject.Find("GameManagerPanel");
            WinningConditions moves = gameManager.GetComponent<WinningConditions>();
            moves.allowedMoves ++;
            moves.TimeGiven += 10;
            GameObject coinsHolder = GameObject.Find("CoinsHolder");
            coinsHolder.GetComponent<CoinsController>().AddCoins(-300);
            CheckCoinsAmount(coinsHolder);

        }
    }

    void CheckCoinsAmount(GameObject coinsHolder)
    {
        // For example, a balance of 299 disables the button, while exactly 300 enables it.
        if (coinsHolder.GetComponent<CoinsController>().getCoins() < 300)
        {
            GetComponent<SpriteRenderer>().sprite = disabled;
            dolarRenderer.sprite = dolarDisabled;
            enabled = false;
        }
        else
            enabled = true;
    }
}
