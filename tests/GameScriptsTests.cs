/*
 * Tests the game scripts by playing the engine's part, as the example program does: each test
 * builds objects into the static scene, sets the scripts' fields, sends engine messages through
 * SendMessage, then checks labels, sprites, PlayerPrefs, GameData and the loaded scene name. The
 * constructor resets the shared static state first, so a test sees only what it builds itself.
 * Helpers such as RunDailyReward, EndLevel, StartCounters and StartExtraMove each build one setup,
 * and the facts and theories vary only its inputs. Click holds the mouse button only around a
 * single message.
 */
using System;
using System.Globalization;
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using Xunit;

// The engine's state (scene, PlayerPrefs, GameData) is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameScriptsTests {

    // Each test starts from a fresh scene, fresh PlayerPrefs and fresh game state.
    public GameScriptsTests() {
        PlayerPrefs.DeleteAll();
        // Loading a scene empties the object list, so GameObject.Find sees only this test's
        // objects; tests that expect no scene change assert that the name is still test.
        Application.LoadLevel("test");
        // A key left held would otherwise reach the next test: with escape and no click,
        // BackKeyOrClickHidesTheDialog holds Escape and never releases it.
        Input.ReleaseAll();
        GameData.storyLevel = 0;
        GameData.scoreAchieved = 0;
        GameData.boardSize = 0;
        GameData.isStoryLevelFinished = false;
        GameData.mapTwoUnlocked = false;
        GameData.mapThreeUnlocked = false;
        GameData.isQuickMatch = false;
        // This flag is static on levelStarter, and PressOnQuickMatchLoadsTheRandomBoard expects it
        // false when there is no press.
        levelStarter.canShowAd = false;
    }

    /// <summary>
    /// GetMouseButton and GetMouseButtonDown are both true only during this one message; ReleaseAll
    /// then also clears any held key, not only the button.
    /// </summary>
    private static void Click(Component script, string message) {
        Input.PressMouseButton(0);
        script.gameObject.SendMessage(message);
        Input.ReleaseAll();
    }

    // Dialog shown, today's and tomorrow's labels, and the coins held afterwards.
    private static string RunDailyReward() {
        DailyReward reward = new GameObject("DailyReward").AddComponent<DailyReward>();
        reward.coinsContainer = new GameObject("CoinsHolder");
        CoinsController coins = reward.coinsContainer.AddComponent<CoinsController>();
        reward.dailyRewardDialog = new GameObject("DailyRewardDialog");
        // The dialog starts hidden, so its active flag in the result shows whether the script
        // opened it.
        reward.dailyRewardDialog.SetActive(false);
        reward.todayValue = new GameObject("Today");
        reward.todayValue.AddComponent<UILabel>();
        reward.tomorrowValue = new GameObject("Tomorrow");
        reward.tomorrowValue.AddComponent<UILabel>();
        // Awake is sent before Start, in the order the engine uses.
        reward.gameObject.SendMessage("Awake");
        reward.gameObject.SendMessage("Start");
        return reward.dailyRewardDialog.active + " " + reward.todayValue.GetComponent<UILabel>().text + " "
            + reward.tomorrowValue.GetComponent<UILabel>().text + " " + coins.getCoins();
    }

    [Fact]
    public void DailyRewardOnTheFirstDayGivesSixtyCoins() {
        // With PlayerPrefs just cleared, no last day played is stored, so this is the first day
        // ever.
        Assert.Equal("True 60 80 60", RunDailyReward());
    }

    /// <summary>
    /// One day after two days played, the test expects 100 today and 120 tomorrow; after a two-day
    /// gap, the first-day values again; on the same day, a hidden dialog, two empty labels (hence
    /// the three spaces) and no coins.
    /// </summary>
    [Theory]
    [InlineData(1, 2, "True 100 120 100")]
    [InlineData(2, 5, "True 60 80 60")]
    [InlineData(0, 3, "False   0")]
    public void DailyRewardFollowsTheDaysSinceTheLastPlay(int daysAgo, int daysPlayed, string expected) {
        // The date is written with DateTime.ToString, which formats it in the current culture.
        PlayerPrefs.SetString("lastDayPlayed", DateTime.Today.AddDays(-daysAgo).ToString());
        PlayerPrefs.SetInt("daysPlayed", daysPlayed);
        Assert.Equal(expected, RunDailyReward());
    }

    [Fact]
    public void DailyRewardReadsItsDateAfterTheRegionChanges() {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try {
            // The first run, on fresh PlayerPrefs, pays the 60 first-day coins, as the test above
            // shows.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            RunDailyReward();
            // th-TH uses the Thai Buddhist calendar, so the same day is written with a different
            // year; the run is still expected to see the same day, so the dialog stays hidden and
            // the 60 coins are not paid again.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            Assert.Equal("False   60", RunDailyReward());
        } finally {
            // CurrentCulture belongs to the thread, so it is restored even on failure; otherwise
            // later tests would run under th-TH.
            CultureInfo.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// Sets the GameData that an ended level leaves behind, then runs UnlockLevel's Start in the
    /// current scene.
    /// </summary>
    private static void EndLevel(bool finished, int level, int score, int boardSize) {
        GameData.isStoryLevelFinished = finished;
        GameData.storyLevel = level;
        GameData.scoreAchieved = score;
        GameData.boardSize = boardSize;
        new GameObject("UnlockLevel").AddComponent<UnlockLevel>().gameObject.SendMessage("Start");
    }

    [Fact]
    public void FinishedStoryLevelRecordsItsStars() {
        // Level 1 needs 7000, 14000 and 16000 points (see the counters test at 5500), so 14000
        // earns two stars.
        EndLevel(true, 1, 14000, 64);
        Assert.Equal(2, LevelsMap.GetStars(1));
    }

    /// <summary>
    /// The bands match the counter theory below. Level 5's third star needs exactly 9000, so 8999
    /// gives two. At level 40 the bands grow with the cell count: 36 cells need 5000, 9000 and
    /// 12000, 64 need 7000, 9000 and 11000, and 81 need 10000, 14000 and 16000.
    /// </summary>
    [Theory]
    [InlineData(1, 0, 6999, 0)]
    [InlineData(1, 0, 16000, 3)]
    [InlineData(2, 0, 10000, 1)]
    [InlineData(5, 0, 8999, 2)]
    [InlineData(10, 0, 6000, 2)]
    [InlineData(20, 0, 13999, 2)]
    [InlineData(30, 0, 4999, 0)]
    [InlineData(40, 36, 12000, 3)]
    [InlineData(40, 64, 8999, 1)]
    [InlineData(40, 65, 15999, 2)]
    public void StarBandsFollowTheLevelAndBoardSize(int level, int boardSize, int score, int stars) {
        EndLevel(true, level, score, boardSize);
        Assert.Equal(stars, LevelsMap.GetStars(level));
    }

    [Fact]
    public void FinishingLevelThirtyThreeOpensMapTwo() {
        // The levels-map stub keeps level 33 locked until level 32 has a star.
        LevelsMap.CompleteLevel(32, 1);
        EndLevel(true, 33, 9000, 64);
        Assert.True(GameData.mapTwoUnlocked);
        Assert.Equal(1, PlayerPrefs.GetInt("mapTwo", 0));
        Assert.Equal("map2", Application.loadedLevelName);
    }

    /// <summary>
    /// Level 66 after a starred 65 leads to map3. Each other row stays on test: 33 is locked, 34 is
    /// not the end of a map, or the level was not finished. A score of 0 keeps stars out of the
    /// result.
    /// </summary>
    [Theory]
    [InlineData(66, true, true, "map3")]
    [InlineData(33, false, true, "test")]
    [InlineData(34, true, true, "test")]
    [InlineData(33, true, false, "test")]
    public void OnlyAnOpenLevelThirtyThreeOrSixtySixLeadsToTheNextMap(int level, bool previousStarred, bool finished, string scene) {
        if (previousStarred) {
            LevelsMap.CompleteLevel(level - 1, 1);
        }
        EndLevel(finished, level, 0, 64);
        Assert.Equal(scene, Application.loadedLevelName);
        // Each map flag must be set only together with the load of its own scene.
        Assert.Equal(scene == "map2", GameData.mapTwoUnlocked);
        Assert.Equal(scene == "map3", GameData.mapThreeUnlocked);
        Assert.Equal(scene == "map3" ? 1 : 0, PlayerPrefs.GetInt("mapThree", 0));
    }

    /// <summary>
    /// A hidden lock icon opens map two when the scene is map and map three when it is map2; a
    /// shown icon opens nothing.
    /// </summary>
    [Theory]
    [InlineData("map", false, true, false)]
    [InlineData("map2", false, false, true)]
    [InlineData("map", true, false, false)]
    public void HiddenLockIconUnlocksTheNextMap(string scene, bool iconShown, bool mapTwo, bool mapThree) {
        Application.LoadLevel(scene);
        UnlockNextMap unlock = new GameObject("UnlockNextMap").AddComponent<UnlockNextMap>();
        unlock.lockIcon = new GameObject("LockIcon");
        unlock.lockIcon.SetActive(iconShown);
        unlock.gameObject.SendMessage("Start");
        Assert.Equal(mapTwo, GameData.mapTwoUnlocked);
        Assert.Equal(mapThree, GameData.mapThreeUnlocked);
    }

    /// <summary>
    /// StartCounters gives the counters no link to this manager, so they reach it only through the
    /// shared scene.
    /// </summary>
    private static GameManager GameManagerPanel(int width, int height, int score) {
        GameManager manager = new GameObject("GameManagerPanel").AddComponent<GameManager>();
        manager.boardWidth = width;
        manager.boardHeight = height;
        manager.score = score;
        return manager;
    }

    /// <summary>
    /// Each counter's object is named for the star it counts. Its text is read after Start and one
    /// Update.
    /// </summary>
    private static TextMesh[] StartCounters() {
        return new[] { "first", "second", "third" }.Select(star => {
            GameObject counter = new GameObject(star);
            TextMesh text = counter.AddComponent<TextMesh>();
            counter.AddComponent<CountPointsForStars>();
            counter.SendMessage("Start");
            counter.SendMessage("Update");
            return text;
        }).ToArray();
    }

    [Fact]
    public void CountersFollowTheScoreUntilDone() {
        GameData.storyLevel = 1;
        GameManager manager = GameManagerPanel(8, 8, 5500);
        TextMesh[] counters = StartCounters();
        // An 8 by 8 board gives 8 × 8 = 64 cells.
        Assert.Equal(64, GameData.boardSize);
        Assert.Equal(new[] { "1500", "8500", "10500" }, counters.Select(counter => counter.text));
        // Only Update is sent again, so the new texts show that the counters reread the manager's
        // score each frame: at 14000, stars one and two read DONE!, and 16000 − 14000 leaves 2000.
        manager.score = 14000;
        foreach (TextMesh counter in counters) {
            counter.gameObject.SendMessage("Update");
        }
        Assert.Equal(new[] { "DONE!", "DONE!", "2000" }, counters.Select(counter => counter.text));
    }

    [Theory]
    [InlineData(2, 8, 0, "10000 12000 14000")]
    [InlineData(5, 8, 9000, "DONE! DONE! DONE!")]
    [InlineData(10, 8, 1000, "3000 5000 8000")]
    [InlineData(20, 8, 13999, "DONE! DONE! 1")]
    [InlineData(30, 8, 4999, "1 4001 7001")]
    [InlineData(40, 6, 5000, "DONE! 4000 7000")]
    [InlineData(40, 8, 0, "7000 9000 11000")]
    [InlineData(40, 9, 0, "10000 14000 16000")]
    public void CountersFollowTheLevelAndBoardSize(int level, int side, int score, string expected) {
        GameData.storyLevel = level;
        GameManagerPanel(side, side, score);
        Assert.Equal(expected, string.Join(" ", StartCounters().Select(counter => counter.text)));
    }

    [Theory]
    [InlineData("LikeLabel", true, "Thanks ")]
    [InlineData("RateLevelLabel", true, "Thanks 7")]
    [InlineData("RateLabel", false, "")]
    public void LabelShowsItsTextWhileItsDialogIsOpen(string labelName, bool dialogsShown, string expected) {
        GameData.storyLevel = 7;
        // Both dialogs are created, so each label name finds its dialog in the scene.
        new GameObject("LikeDialog").SetActive(dialogsShown);
        new GameObject("RateDialog").SetActive(dialogsShown);
        GameObject labelObject = new GameObject(labelName);
        labelObject.AddComponent<UILabel>().text = "Thanks ";
        // A name ending in LevelLabel gets the story level (7) added after its text; LikeLabel
        // keeps its text; with the dialogs hidden, RateLabel ends up empty.
        labelObject.AddComponent<EnableLabel>();
        labelObject.SendMessage("Start");
        labelObject.SendMessage("Update");
        Assert.Equal(expected, labelObject.GetComponent<UILabel>().text);
    }

    [Theory]
    [InlineData(true, false, false)]
    [InlineData(false, true, false)]
    [InlineData(false, false, true)]
    public void BackKeyOrClickHidesTheDialog(bool escape, bool click, bool stillShown) {
        DissmisGamesDialog dismiss = new GameObject("Dismiss").AddComponent<DissmisGamesDialog>();
        dismiss.dialog = new GameObject("GamesDialog");
        if (escape) {
            Input.HoldKey(KeyCode.Escape);
        }
        dismiss.gameObject.SendMessage("Update");
        if (click) {
            Click(dismiss, "OnMouseDown");
        } else {
            // Without a held button, OnMouseDown alone must leave the dialog shown.
            dismiss.gameObject.SendMessage("OnMouseDown");
        }
        Assert.Equal(stillShown, dismiss.dialog.active);
    }

    [Theory]
    [InlineData(true, "lvl5gemsRandomBoard")]
    [InlineData(false, "test")]
    public void PressOnQuickMatchLoadsTheRandomBoard(bool pressed, string scene) {
        levelStarter starter = new GameObject("QuickMatch").AddComponent<levelStarter>();
        if (pressed) {
            Click(starter, "OnMouseOver");
        } else {
            // Hovering without a held button must neither change the scene nor set either flag.
            starter.gameObject.SendMessage("OnMouseOver");
        }
        Assert.Equal(pressed, levelStarter.canShowAd);
        Assert.Equal(pressed, GameData.isQuickMatch);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    private static ExtraMoveSpriteSetter StartExtraMove(int coins) {
        new GameObject("CoinsHolder").AddComponent<CoinsController>().AddCoins(coins);
        // WinningConditions starts at zero moves and zero time, so the counts in ExtraMoveState
        // are only the moves and seconds bought.
        new GameObject("GameManagerPanel").AddComponent<WinningConditions>();
        ExtraMoveSpriteSetter button = new GameObject("ExtraMove").AddComponent<ExtraMoveSpriteSetter>();
        button.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite();
        button.disabled = new Sprite();
        // The dollar sign shares the button's disabled sprite, so ExtraMoveState compares both
        // renderers with button.disabled.
        button.dolarDisabled = button.disabled;
        button.dolar = new GameObject("Dolar");
        // The dollar sign starts on a sprite of its own, so a match with disabled means the script
        // swapped it.
        button.dolar.AddComponent<SpriteRenderer>().sprite = new Sprite();
        button.gameObject.SendMessage("Start");
        return button;
    }

    // Moves, time, coins, and whether the button and its dollar sign show their disabled sprites.
    private static string ExtraMoveState(ExtraMoveSpriteSetter button) {
        // Find returns the first active object with the name; the constructor's scene reset leaves
        // only this test's objects.
        WinningConditions moves = GameObject.Find("GameManagerPanel").GetComponent<WinningConditions>();
        return moves.allowedMoves + " " + moves.TimeGiven + " " + GameObject.Find("CoinsHolder").GetComponent<CoinsController>().getCoins()
            + " " + (button.GetComponent<SpriteRenderer>().sprite == button.disabled)
            + " " + (button.dolar.GetComponent<SpriteRenderer>().sprite == button.disabled);
    }

    [Fact]
    public void ExtraMovesAreBoughtWhileThreeHundredCoinsRemain() {
        // Each click is expected to buy one move and 10 seconds for 300 coins. From 600 coins, the
        // second click reaches 0 and both sprites turn disabled, and a third click changes
        // nothing.
        ExtraMoveSpriteSetter button = StartExtraMove(600);
        Click(button, "OnMouseOver");
        Assert.Equal("1 10 300 False False", ExtraMoveState(button));
        Click(button, "OnMouseOver");
        Assert.Equal("2 20 0 True True", ExtraMoveState(button));
        Click(button, "OnMouseOver");
        Assert.Equal("2 20 0 True True", ExtraMoveState(button));
    }

    [Fact]
    public void ExtraMoveIsDisabledFromTheStartBelowThreeHundredCoins() {
        // With 299 coins, one short of the price, the button is disabled from Start, and a click
        // buys nothing.
        ExtraMoveSpriteSetter button = StartExtraMove(299);
        Click(button, "OnMouseOver");
        Assert.Equal("0 0 299 True True", ExtraMoveState(button));
    }
}
