// Stand-in for the Unity engine: UnityEngine.Transform, RectTransform and Vector2.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform _parent;
        private readonly List<Transform> _children = new List<Transform>();

        public int childCount
        {
            get { return _children.Count; }
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }

        // Null puts the object at the scene's root.
        public void SetParent(Transform parent)
        {
            Detach();
            _parent = parent ?? GameObject.Scene;
            _parent._children.Add(this);
        }

        internal void Detach()
        {
            if (_parent != null)
                _parent._children.Remove(this);
            _parent = null;
        }

        // Makes the missing children of the path, as the prefab would have held them.
        public Transform FindChild(string path)
        {
            var found = this;
            foreach (var name in path.Split('/'))
            {
                var next = found._children.Find(child => child.gameObject.name == name);
                if (next == null)
                {
                    next = new GameObject(name).transform;
                    next.SetParent(found);
                }
                found = next;
            }
            return found;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public struct Vector2
    {
        public static readonly Vector2 zero = new Vector2();

        public float x, y;
    }
}
