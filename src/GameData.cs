/// <summary>
/// State that outlives a scene: the story level played and how it ended, the board's cell count,
/// which maps are open and whether a quick match was started.
/// </summary>
public class GameData {
    public static int storyLevel;
    public static int scoreAchieved;
    public static int boardSize;
    public static bool isStoryLevelFinished;
    public static bool mapTwoUnlocked;
    public static bool mapThreeUnlocked;
    public static bool isQuickMatch;
}
