// Stand-in for the Unity engine's Input and for the keyboard and mouse behind it: the host's part
// holds keys and presses buttons, and the scripts read them until it lets go.
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode {
        Escape
    }

    public static class Input {
        private static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        private static readonly HashSet<int> buttonsHeld = new HashSet<int>();

        public static void HoldKey(KeyCode key) {
            keysHeld.Add(key);
        }

        // A press both holds the button and counts as pressed this frame.
        public static void PressMouseButton(int button) {
            buttonsHeld.Add(button);
        }

        public static void ReleaseAll() {
            keysHeld.Clear();
            buttonsHeld.Clear();
        }

        public static bool GetKey(KeyCode key) {
            return keysHeld.Contains(key);
        }

        public static bool GetMouseButton(int button) {
            return buttonsHeld.Contains(button);
        }

        public static bool GetMouseButtonDown(int button) {
            return buttonsHeld.Contains(button);
        }
    }
}
