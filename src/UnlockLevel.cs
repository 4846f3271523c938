/*
 * When the scene starts and GameData marks a story level finished, picks three score thresholds by
 * level band and passes a rating of 1, 2 or 3 to LevelsMap.CompleteLevel; a score under the lowest
 * threshold makes no call. It then checks levels 33 and 66 with LevelsMap.IsLevelLocked and, if
 * they pass, sets a GameData map flag, saves it in PlayerPrefs and loads the next map scene. Every
 * input is read from static GameData fields, so they must be set before Start runs.
 */
using UnityEngine;
using Assets.Plugins.SmartLevelsMap.Scripts;

public class UnlockLevel : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (GameData.isStoryLevelFinished) {
			// Levels 1 and 2 have their own thresholds; later levels fall into ranges checked in
			// order, and a level of 0 or below matches no branch. Example: level 1 with score
			// 15000 lies in 14000 to 16000 and gets rating 2.
			if (GameData.storyLevel == 1) {
				if (GameData.scoreAchieved >= 7000 && GameData.scoreAchieved < 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 14000 && GameData.scoreAchieved < 16000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 16000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel == 2) {
				if (GameData.scoreAchieved >= 10000 && GameData.scoreAchieved < 12000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 12000 && GameData.scoreAchieved < 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel >= 3 && GameData.storyLevel <= 7) {
				if (GameData.scoreAchieved >= 4000 && GameData.scoreAchieved < 7000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 7000 && GameData.scoreAchieved < 9000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 9000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel >= 8 && GameData.storyLevel <= 17) {
				if (GameData.scoreAchieved >= 4000 && GameData.scoreAchieved < 6000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 6000 && GameData.scoreAchieved < 9000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 9000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel >= 18 && GameData.storyLevel <= 23) {
				if (GameData.scoreAchieved >= 8000 && GameData.scoreAchieved < 11000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 11000 && GameData.scoreAchieved < 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel >= 24 && GameData.storyLevel <= 33) {
				if (GameData.scoreAchieved >= 5000 && GameData.scoreAchieved < 9000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 9000 && GameData.scoreAchieved < 12000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 12000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			} else if (GameData.storyLevel > 33) {
				// Past level 33 the thresholds depend on boardSize: up to 36 uses the first set,
				// up to 64 the second, and larger boards fall through to the score checks at the
				// end of this chain. Example: boardSize 49 with score 10000 gives rating 2.
				if (GameData.boardSize <= 6 * 6) {
					if (GameData.scoreAchieved >= 5000 && GameData.scoreAchieved < 9000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 1);
					} else if (GameData.scoreAchieved >= 9000 && GameData.scoreAchieved < 12000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 2);
					} else if (GameData.scoreAchieved >= 12000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 3);
					}
				} else if (GameData.boardSize <= 8 * 8) {
					if (GameData.scoreAchieved >= 7000 && GameData.scoreAchieved < 9000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 1);
					} else if (GameData.scoreAchieved >= 9000 && GameData.scoreAchieved < 11000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 2);
					} else if (GameData.scoreAchieved >= 11000) {
						LevelsMap.CompleteLevel (GameData.storyLevel, 3);
					}
				} else if (GameData.scoreAchieved >= 10000 && GameData.scoreAchieved < 14000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 1);
				} else if (GameData.scoreAchieved >= 14000 && GameData.scoreAchieved < 16000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 2);
				} else if (GameData.scoreAchieved >= 16000) {
					LevelsMap.CompleteLevel (GameData.storyLevel, 3);
				}
			}

			// Runs after the rating calls, so the lock check comes after CompleteLevel; level 33
			// closes the 24 to 33 band and level 66 is in the board-size band.
			if (GameData.storyLevel == 33 && !LevelsMap.IsLevelLocked (33)) {
				GameData.mapTwoUnlocked = true;
				// The PlayerPrefs key keeps the unlock across sessions, beside the in-memory
				// GameData flag.
				PlayerPrefs.SetInt("mapTwo",1);
				Application.LoadLevel ("map2");
			} else if (GameData.storyLevel == 66 && !LevelsMap.IsLevelLocked (66)) {
				GameData.mapThreeUnlocked = true;
				PlayerPrefs.SetInt("mapThree",1);
				Application.LoadLevel ("map3");
			}
			
		}
	}
}
