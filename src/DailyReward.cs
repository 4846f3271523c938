/*
 * Tracks a run of consecutive play days in PlayerPrefs and pays a coin reward on the first launch
 * of each new day. Awake compares today with the stored last play date and sets daysPlayed and
 * showDialog. Start, which Unity runs after Awake, then opens the dialog, fills in today's and
 * tomorrow's amounts and credits today's coins through the CoinsController.
 */
using UnityEngine;
using System;
using System.Globalization;

public class DailyReward : MonoBehaviour {

    public GameObject coinsContainer;

    public GameObject dailyRewardDialog;

    public GameObject todayValue;

    public GameObject tomorrowValue;

    private string lastDayPlayed;

    private int daysPlayed;

    private bool showDialog;

    // Stored the same way whatever the device's region or language.
    private const string DateFormat = "yyyy-MM-dd";

	void Awake() {
        lastDayPlayed = PlayerPrefs.GetString("lastDayPlayed", string.Empty);
        Debug.Log(lastDayPlayed);
        // A missing key comes back as the empty default, meaning a first launch: the run starts at
        // day 1 and the reward is shown.
        if (lastDayPlayed.Equals(string.Empty)) {
            daysPlayed = 1;
            PlayerPrefs.SetInt("daysPlayed", daysPlayed);
            PlayerPrefs.SetString("lastDayPlayed", DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
            showDialog = true;
        } else {
            DateTime lastPlayed;
            if (!DateTime.TryParseExact(lastDayPlayed, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out lastPlayed)) {
                // Stored by an earlier version in the culture of the time.
                lastPlayed = DateTime.Parse(lastDayPlayed);
            }
            // 86400000 ms is one day and 172800000 ms is two, so a gap of at least one day but
            // under two days extends the run.
            double difference = (DateTime.Today - lastPlayed).TotalMilliseconds;
            if (difference < 172800000 && difference >= 86400000) {
                // Falls back to 1 if the count was never saved, so the first extension gives day
                // 2.
                daysPlayed = PlayerPrefs.GetInt("daysPlayed", 1);
                daysPlayed++;
                PlayerPrefs.SetInt("daysPlayed", daysPlayed);
                PlayerPrefs.SetString("lastDayPlayed", DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
                showDialog = true;
            } else if (difference >= 172800000) {
                daysPlayed = 1;
                PlayerPrefs.SetInt("daysPlayed", 1);
                PlayerPrefs.SetString("lastDayPlayed", DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
                showDialog = true;
            } else {
                showDialog = false;
            }
        }
    }
	
	void Start () {
	    if (showDialog) {
            dailyRewardDialog.SetActiveRecursively(true);
            todayValue.GetComponent<UILabel>().text = string.Empty + CalculateCoins(daysPlayed);
            tomorrowValue.GetComponent<UILabel>().text = string.Empty + CalculateCoins(daysPlayed + 1);
            coinsContainer.GetComponent<CoinsController>().AddCoins(CalculateCoins(daysPlayed));
        }
	}

    /// <summary>
    /// The reward grows by 20 per day with no cap: day 1 gives 60, day 3 gives 100 and day 10 gives
    /// 240.
    /// </summary>
    private int CalculateCoins(int days) {
        return 60 + 20 * (days - 1);
    }
}
