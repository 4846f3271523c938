// Stand-in for the Unity engine's Application and Debug: scene loads and the log.
namespace UnityEngine {
    public static class Application {
        public static string loadedLevelName = string.Empty;

        // As a scene load does, the old scene's objects are dropped.
        public static void LoadLevel(string name) {
            loadedLevelName = name;
            GameObject.scene.Clear();
        }
    }

    public static class Debug {
        public static void Log(object message) {
            System.Console.WriteLine(message);
        }
    }
}
