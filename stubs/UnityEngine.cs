// Stand-in for the Unity engine: only the members that the scripts and the start call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Clones only the root's components, shallowly, unlike Unity, which also copies the child
        /// objects.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject();
            var copies = new Dictionary<Component, Component> { [original.transform] = copy.transform };
            foreach (var component in original.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(copies[component] = clone);
            }
            foreach (var clone in copies.Values)
                foreach (var field in clone.GetType().GetFields())
                    if (field.GetValue(clone) is Component target && copies.ContainsKey(target))
                        field.SetValue(clone, copies[target]);
            return copy;
        }

        /// <summary>
        /// Only unparents the object's transform and leaves the object alive, unlike Unity, which
        /// destroys it.
        /// </summary>
        public static void Destroy(Object obj) => ((GameObject)obj).transform.SetParent(null, false);
    }

    public class GameObject : Object
    {
        static readonly Dictionary<string, GameObject> tagged = new();
        internal readonly List<Component> components = new();
        string tagName;

        public GameObject() => AddComponent<Transform>();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Transform transform => (Transform)components[0];
        public bool activeSelf { get; private set; } = true;
        public void SetActive(bool value) => activeSelf = value;
        public string tag { get => tagName; set => tagged[tagName = value] = this; }
        public static GameObject FindGameObjectWithTag(string tag) => tagged.GetValueOrDefault(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new();
        Transform parent;
        public Vector3 localScale = new(1, 1, 1);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            parent?.children.Remove(this);
            (parent = newParent)?.children.Add(this);
        }
        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public record struct Vector3(float x, float y, float z);

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only logs the name, unlike Unity, which loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => Debug.Log("Loading scene " + sceneName);
    }
}
