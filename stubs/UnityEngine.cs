// Stand-in for the Unity engine (UnityEngine), which no package registry serves: only the members
// that src/ and its host call, so the scripts compile and run outside the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;
        public Transform transform { get; }

        public void SetActive(bool value)
        {
            // Only flips the flag, unlike Unity, which also runs OnEnable or OnDisable on the
            // object's scripts.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake does not run here, unlike Unity, which calls it on a new script at once.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            TryGetComponent(out T component);
            return component;
        }

        public bool TryGetComponent<T>(out T component) where T : Component
        {
            component = components.Find(c => c is T) as T;
            return component != null;
        }

        /// <summary>
        /// Runs the named parameterless method on each component that has one, as the engine sends Awake.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                // A component without the method is skipped silently, unlike Unity, where by
                // default an unreceived message logs an error.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform parent)
        {
            // A null parent throws here and the old parent keeps the child, unlike Unity, which
            // unparents on null and moves the child.
            parent.children.Add(this);
        }

        public Transform Find(string name)
        {
            // Matches direct children by name only, unlike Unity, which also takes a
            // slash-separated path.
            return children.Find(c => c.gameObject.name == name);
        }
    }

    public class Renderer : Component
    {
        private Material instance;
        public Material sharedMaterial;

        /// <summary>
        /// The first read gives this renderer its own copy of the shared material and makes it the shared one.
        /// </summary>
        public Material material
        {
            get
            {
                if (instance == null)
                {
                    instance = new Material(sharedMaterial);
                    sharedMaterial = instance;
                }
                return instance;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        private readonly HashSet<string> keywords = new HashSet<string>();

        public Material()
        {
        }

        public Material(Material source)
        {
            floats = new Dictionary<int, float>(source.floats);
            keywords = new HashSet<string>(source.keywords);
        }

        public void SetFloat(int id, float value)
        {
            floats[id] = value;
        }

        public void SetFloat(string propertyName, float value)
        {
            SetFloat(Shader.PropertyToID(propertyName), value);
        }

        public float GetFloat(string propertyName)
        {
            return floats.GetValueOrDefault(Shader.PropertyToID(propertyName));
        }

        public void EnableKeyword(string keyword)
        {
            keywords.Add(keyword);
        }

        public void DisableKeyword(string keyword)
        {
            keywords.Remove(keyword);
        }

        public bool IsKeywordEnabled(string keyword)
        {
            return keywords.Contains(keyword);
        }
    }

    public static class Shader
    {
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out var id))
                {
                    id = ids.Count + 1;
                    ids[name] = id;
                }
                return id;
            }
        }
    }

    public class ScriptableObject : Object
    {
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);

        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public record struct Vector4(float x, float y, float z, float w)
    {
        public static Vector4 one => new Vector4(1f, 1f, 1f, 1f);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }
}
