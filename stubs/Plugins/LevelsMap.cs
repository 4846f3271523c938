using UnityEngine;

// Stand-in for the levels-map plug-in: each level's best stars, kept in PlayerPrefs.
namespace Assets.Plugins.SmartLevelsMap.Scripts {
    public static class LevelsMap {
        public static void CompleteLevel(int level, int stars) {
            if (stars > GetStars(level)) {
                PlayerPrefs.SetInt("LevelStars" + level, stars);
            }
        }

        public static int GetStars(int level) {
            return PlayerPrefs.GetInt("LevelStars" + level, 0);
        }

        // Level 1 is always open; any other stays locked until the level before it has a star.
        public static bool IsLevelLocked(int level) {
            return level > 1 && GetStars(level - 1) == 0;
        }
    }
}
