/*
 * Shows on a TextMesh how many points are left before the GameManager score reaches a target, or
 * "DONE!" once it is reached. The object's name, "first", "second" or "third", picks which of
 * three targets it tracks. The story level picks the set of targets, and past level 33 the board
 * size does too. Start finds the GameManager and stores the board size in the shared
 * GameData.boardSize before Update reads it. Update then recomputes the text every frame.
 */
using UnityEngine;

public class CountPointsForStars : MonoBehaviour {
	private TextMesh tm;
	private GameManager gm;

    /// <summary>
    /// Caches the TextMesh on this object and the GameManager on the object named
    /// "GameManagerPanel"; if no object has that name, Find gives null and the GetComponent call
    /// throws.
    /// </summary>
    void Start() {
        tm = this.GetComponent<TextMesh>();
        gm = GameObject.Find("GameManagerPanel").GetComponent<GameManager>();
        // Written into static GameData so the board-size bands below, and any other reader, see
        // it; a 6 by 6 board gives 36, for example.
        GameData.boardSize = gm.boardHeight * gm.boardWidth;
    }
	
    /// <summary>
    /// If the story level is below 1, or the name is not one of the three, no branch matches and
    /// the text keeps whatever it last showed.
    /// </summary>
    void Update() {
        if (GameData.storyLevel == 1) {
            if (name.Equals("first")) {
                // The remaining points are the target minus the score, and only a positive
                // remainder is shown; at level 1 with a score of 6500 "first" shows 500, while a
                // score of exactly 7000 or more shows DONE!.
                if ((7000 - gm.score) > 0) {
                    // Adding string.Empty turns the int into its decimal text.
                    tm.text = (7000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((14000 - gm.score) > 0) {
                    tm.text = (14000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((16000 - gm.score) > 0) {
                    tm.text = (16000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel == 2) {
            if (name.Equals("first")) {
                if ((10000 - gm.score) > 0) {
                    tm.text = (10000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((12000 - gm.score) > 0) {
                    tm.text = (12000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((14000 - gm.score) > 0) {
                    tm.text = (14000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel >= 3 && GameData.storyLevel <= 7) {
            if (name.Equals("first")) {
                if ((4000 - gm.score) > 0) {
                    tm.text = (4000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((7000 - gm.score) > 0) {
                    tm.text = (7000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((9000 - gm.score) > 0) {
                    tm.text = (9000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel >= 8 && GameData.storyLevel <= 17) {
            if (name.Equals("first")) {
                if ((4000 - gm.score) > 0) {
                    tm.text = (4000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((6000 - gm.score) > 0) {
                    tm.text = (6000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((9000 - gm.score) > 0) {
                    tm.text = (9000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel >= 18 && GameData.storyLevel <= 23) {
            if (name.Equals("first")) {
                if ((8000 - gm.score) > 0) {
                    tm.text = (8000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((11000 - gm.score) > 0) {
                    tm.text = (11000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((14000 - gm.score) > 0) {
                    tm.text = (14000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel >= 24 && GameData.storyLevel <= 33) {
            if (name.Equals("first")) {
                if ((5000 - gm.score) > 0) {
                    tm.text = (5000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("second")) {
                if ((9000 - gm.score) > 0) {
                    tm.text = (9000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            } else if (name.Equals("third")) {
                if ((12000 - gm.score) > 0) {
                    tm.text = (12000 - gm.score) + string.Empty;
                } else {
                    tm.text = "DONE!";
                }
            }
        } else if (GameData.storyLevel > 33) {
            // Up to 36 cells uses the same targets as levels 24 to 33; an 8 by 8 board, at 64
            // cells, falls to the next branch, and a 7 by 9 board, at 63, does too.
            if (GameData.boardSize <= 36) {
                if (name.Equals("first")) {
                    if ((5000 - gm.score) > 0) {
                        tm.text = (5000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("second")) {
                    if ((9000 - gm.score) > 0) {
                        tm.text = (9000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("third")) {
                    if ((12000 - gm.score) > 0) {
                        tm.text = (12000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                }
            } else if (GameData.boardSize <= 64) {
                if (name.Equals("first")) {
                    if ((7000 - gm.score) > 0) {
                        tm.text = (7000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("second")) {
                    if ((9000 - gm.score) > 0) {
                        tm.text = (9000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("third")) {
                    if ((11000 - gm.score) > 0) {
                        tm.text = (11000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                }
            } else {
                if (name.Equals("first")) {
                    if ((10000 - gm.score) > 0) {
                        tm.text = (10000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("second")) {
                    if ((14000 - gm.score) > 0) {
                        tm.text = (14000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                } else if (name.Equals("third")) {
                    if ((16000 - gm.score) > 0) {
                        tm.text = (16000 - gm.score) + string.Empty;
                    } else {
                        tm.text = "DONE!";
                    }
                }
            }
        }
    }
}
