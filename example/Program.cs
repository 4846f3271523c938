// Plays the engine's part: builds what each scene would hold, wires the scripts' public fields,
// sends the engine's messages, and prints what the game scripts did.
using System;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;

PlayerPrefs.DeleteAll();

// Daily reward, on the first day ever.
Application.LoadLevel("map");
GameObject coinsHolder = new GameObject("CoinsHolder");
coinsHolder.AddComponent<CoinsController>();
GameObject rewardDialog = new GameObject("DailyRewardDialog");
rewardDialog.SetActive(false);
DailyReward reward = new GameObject("DailyReward").AddComponent<DailyReward>();
reward.coinsContainer = coinsHolder;
reward.dailyRewardDialog = rewardDialog;
reward.todayValue = new GameObject("TodayValue");
UILabel today = reward.todayValue.AddComponent<UILabel>();
reward.tomorrowValue = new GameObject("TomorrowValue");
UILabel tomorrow = reward.tomorrowValue.AddComponent<UILabel>();
reward.gameObject.SendMessage("Awake");
reward.gameObject.SendMessage("Start");
Console.WriteLine("daily reward: dialog shown " + rewardDialog.active + ", today " + today.text
    + ", tomorrow " + tomorrow.text + ", coins " + coinsHolder.GetComponent<CoinsController>().getCoins());

// Stars for a finished story level: level 32 with 12000 points.
GameData.isStoryLevelFinished = true;
GameData.storyLevel = 32;
GameData.scoreAchieved = 12000;
new GameObject("UnlockLevel").AddComponent<UnlockLevel>().gameObject.SendMessage("Start");
Console.WriteLine("stars: level 32 has " + LevelsMap.GetStars(32));

// Level 33 finished, now that level 32 has its stars.
GameData.storyLevel = 33;
GameData.scoreAchieved = 9000;
new GameObject("UnlockLevel").AddComponent<UnlockLevel>().gameObject.SendMessage("Start");
Console.WriteLine("next map: level 33 has " + LevelsMap.GetStars(33) + " stars, scene " + Application.loadedLevelName
    + ", mapTwoUnlocked " + GameData.mapTwoUnlocked + ", mapTwo " + PlayerPrefs.GetInt("mapTwo", 0));

// Map two with its lock icon hidden.
GameObject lockIcon = new GameObject("LockIcon");
lockIcon.SetActive(false);
UnlockNextMap unlockNextMap = new GameObject("UnlockNextMap").AddComponent<UnlockNextMap>();
unlockNextMap.lockIcon = lockIcon;
unlockNextMap.gameObject.SendMessage("Start");
Console.WriteLine("map unlock in " + Application.loadedLevelName + ": mapThreeUnlocked " + GameData.mapThreeUnlocked);

// Points still needed on an 8x8 board of level 40, at 8000 points.
Application.LoadLevel("lvl5gems");
GameData.storyLevel = 40;
GameObject gameManagerPanel = new GameObject("GameManagerPanel");
GameManager gameManager = gameManagerPanel.AddComponent<GameManager>();
gameManager.boardWidth = 8;
gameManager.boardHeight = 8;
gameManager.score = 8000;
WinningConditions winningConditions = gameManagerPanel.AddComponent<WinningConditions>();
winningConditions.allowedMoves = 20;
winningConditions.TimeGiven = 60;
Console.Write("points for stars:");
foreach (string star in new[] { "first", "second", "third" }) {
    GameObject counter = new GameObject(star);
    counter.AddComponent<TextMesh>();
    counter.AddComponent<CountPointsForStars>();
    counter.SendMessage("Start");
    counter.SendMessage("Update");
    Console.Write(" " + star + " " + counter.GetComponent<TextMesh>().text);
}
Console.WriteLine(", board size " + GameData.boardSize);

// Like and Rate labels, with only the Like dialog open.
new GameObject("LikeDialog");
new GameObject("RateDialog").SetActive(false);
Console.Write("labels:");
foreach (string labelName in new[] { "LikeLevelLabel", "RateLabel" }) {
    GameObject labelObject = new GameObject(labelName);
    labelObject.AddComponent<UILabel>().text = "Enjoying level ";
    labelObject.AddComponent<EnableLabel>();
    labelObject.SendMessage("Start");
    labelObject.SendMessage("Update");
    Console.Write(" " + labelName + " '" + labelObject.GetComponent<UILabel>().text + "'");
}
Console.WriteLine();

// The back key on a games dialog.
GameObject gamesDialog = new GameObject("GamesDialog");
DissmisGamesDialog dismiss = new GameObject("DismissButton").AddComponent<DissmisGamesDialog>();
dismiss.dialog = gamesDialog;
Input.HoldKey(KeyCode.Escape);
dismiss.gameObject.SendMessage("Update");
Input.ReleaseAll();
Console.WriteLine("dismiss: dialog shown " + gamesDialog.active);

// Buy an extra move with the daily reward's 60 coins and 300 more.
coinsHolder = new GameObject("CoinsHolder");
coinsHolder.AddComponent<CoinsController>().AddCoins(300);
Sprite disabled = new Sprite();
ExtraMoveSpriteSetter extraMove = new GameObject("ExtraMove").AddComponent<ExtraMoveSpriteSetter>();
extraMove.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
extraMove.disabled = disabled;
extraMove.dolarDisabled = new Sprite();
extraMove.dolar = new GameObject("Dolar");
extraMove.dolar.AddComponent<SpriteRenderer>();
extraMove.gameObject.SendMessage("Start");
Input.PressMouseButton(0);
extraMove.gameObject.SendMessage("OnMouseOver");
Input.ReleaseAll();
Console.WriteLine("extra move: moves " + winningConditions.allowedMoves + ", time " + winningConditions.TimeGiven
    + ", coins " + coinsHolder.GetComponent<CoinsController>().getCoins()
    + ", button disabled " + (extraMove.GetComponent<SpriteRenderer>().sprite == disabled));

// Quick match from the menu, which loads its board.
Application.LoadLevel("menu");
levelStarter starter = new GameObject("QuickMatch").AddComponent<levelStarter>();
Input.PressMouseButton(0);
starter.gameObject.SendMessage("OnMouseOver");
Input.ReleaseAll();
Console.WriteLine("quick match: scene " + Application.loadedLevelName + ", canShowAd " + levelStarter.canShowAd
    + ", isQuickMatch " + GameData.isQuickMatch);
