// Stands in for Unity's scene objects and components (UnityEngine): only the members the scripts call.
// A scene object carries whatever component is looked up on it; nothing is drawn or played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
        /// <summary>
        /// Equality is by reference alone, unlike Unity, where a destroyed object also equals null.
        /// </summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !ReferenceEquals(a, b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            // Only a GameObject is hidden and dropped from Engine.Objects here, and a component
            // passed in stays; Unity destroys either kind.
            if (obj is GameObject g) { g.SetActive(false); Engine.Objects.Remove(g.name); }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active;
        public void SetActive(bool value) => active = value;
        public Renderer renderer => GetComponent<Renderer>();
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// A missing component is created and added, unlike Unity, which returns null.
        /// </summary>
        internal Component GetComponent(Type type) => components.Find(type.IsInstanceOfType) ?? AddComponent(type);

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.name = name;
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
    }

    public class Camera : Behaviour
    {
        public static Camera main;
        public float farClipPlane = 1000;
        /// <summary>
        /// The position is ignored and a default ray is returned, unlike Unity.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray();
    }

    public class Collider : Component { }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color = Color.white;
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError;
        public float treeDistance;
    }

    public class Light : Behaviour
    {
        public LightShadows shadows;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }
}
