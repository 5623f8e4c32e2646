// Stand-in for the Unity engine: only the members that the scripts, tests and example/ call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Component {
        public GameObject gameObject;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }
    public class MonoBehaviour : Component { }

    public class GameObject {
        // The objects of the loaded scene.
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public bool activeSelf = true;
        private List<Component> components = new List<Component>();

        public GameObject(string name) {
            this.name = name;
            scene.Add(this);
        }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);
        // Calls the named method, private ones too, on every script of the object.
        public void SendMessage(string methodName) {
            foreach (Component c in components) {
                // A name that no component has is skipped silently here, while Unity by default
                // logs an error when no receiver is found.
                c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
            }
        }
    }

    public class AudioSource : Component {
        public int plays;
        /// <summary>
        /// Plays nothing. It only counts calls, unlike Unity, which plays the clip.
        /// </summary>
        public void Play() => plays++;
    }
    public class RectTransform : Component {
        public Vector2 anchoredPosition;
    }
    public record struct Vector2(float x, float y);
    public record struct Vector3(float x, float y, float z);

    // Kept between runs in a file of key=value lines in the working folder.
    public static class PlayerPrefs {
        private const string file = "PlayerPrefs.txt";
        private static Dictionary<string, string> Load() => !File.Exists(file) ? new Dictionary<string, string>()
            : File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]);
        public static bool HasKey(string key) => Load().ContainsKey(key);
        public static int GetInt(string key) => Load().TryGetValue(key, out string value) ? int.Parse(value) : 0;
        public static void SetInt(string key, int value) {
            Dictionary<string, string> prefs = Load();
            prefs[key] = value.ToString();
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }
        public static void DeleteAll() => File.Delete(file);
    }

    public static class Application {
        public static string loadedLevelName;
        public static string openedURL;
        public static bool quit;
        public static void LoadLevel(string name) {
            // Unity loads the named scene and starts its objects. This stub only empties the list
            // and sets the name, and the host must build the new scene.
            GameObject.scene.Clear();
            loadedLevelName = name;
        }
        /// <summary>
        /// Only sets a flag, unlike Unity, which closes the player.
        /// </summary>
        public static void Quit() => quit = true;
        public static void OpenURL(string url) => openedURL = url;
    }

    public static class AudioListener {
        public static float volume = 1;
    }
    public static class Time {
        public static float timeScale = 1;
    }

    public enum KeyCode { Escape }
    public static class Input {
        // The key that the host pressed in this frame, if any.
        public static KeyCode? pressed;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Random {
        private static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace UnityEngine.UI {
    public class Button : MonoBehaviour {
        public bool interactable = true;
    }
}
