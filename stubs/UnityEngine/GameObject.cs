// Stand-in for the Unity engine: UnityEngine.GameObject. What a loaded prefab would hold is made on first
// use: GetComponent adds a missing component, and each public GameObject or Component field of the game's
// components gets a child named after the field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        // The scene: its children are the root GameObjects, for the example's screen print.
        public static readonly Transform Scene = new Transform();

        private readonly List<Component> _components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, unlike Unity, where a new GameObject
            // gets a plain Transform.
            transform = (Transform)AddComponent(typeof(RectTransform));
            transform.SetParent(null);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the components.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            // A type name matching no Component class throws here, whereas Unity's
            // GetComponent(string) returns null.
            return GetComponent(AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .First(t => t.Name == type && t.IsSubclassOf(typeof(Component))));
        }

        public T[] GetComponents<T>()
        {
            return _components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        private Component GetComponent(Type type)
        {
            return _components.Find(type.IsInstanceOfType) ?? AddComponent(type);
        }

        private Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            _components.Add(component);
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.DeclaringType.Assembly == typeof(GameObject).Assembly
                    || field.FieldType != typeof(GameObject) && !field.FieldType.IsSubclassOf(typeof(Component)))
                    continue;
                var child = new GameObject(field.Name);
                child.transform.SetParent(transform);
                field.SetValue(component, field.FieldType == typeof(GameObject) ? child : child.GetComponent(field.FieldType));
            }
            component.Call("Awake");
            return component;
        }

        internal void Kill()
        {
            foreach (var component in _components)
            {
                component.Call("OnDestroy");
                component.destroyed = true;
            }
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Kill();
            destroyed = true;
        }
    }
}
