// Stand-in for the Unity engine's scene objects: only the members that src/ and the example call.
// There is no hierarchy here, so an object is active in the hierarchy whenever it is active itself.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class Component {
        public GameObject gameObject;

        public string name {
            get { return gameObject.name; }
        }

        public T GetComponent<T>() where T : Component {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component {
    }

    public class GameObject {
        // The objects of the scene that is loaded now; Application.LoadLevel drops them.
        internal static readonly List<GameObject> scene = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();

        public string name;

        public bool active { get; private set; } = true;

        public bool activeInHierarchy {
            get { return active; }
        }

        public GameObject(string name) {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name) {
            return scene.FirstOrDefault(go => go.active && go.name == name);
        }

        public void SetActive(bool value) {
            active = value;
        }

        public void SetActiveRecursively(bool value) {
            active = value;
        }

        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the named method, public or not, on each of the object's scripts that has it.
        public void SendMessage(string methodName) {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
                MethodInfo method = script.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null) {
                    method.Invoke(script, null);
                }
            }
        }
    }

    public class TextMesh : Component {
        public string text = string.Empty;
    }

    public class Sprite {
    }

    public class SpriteRenderer : Component {
        public Sprite sprite;
    }
}
