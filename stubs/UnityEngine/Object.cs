// Stand-in for the Unity engine: UnityEngine.Object. Destroy acts at once.
#pragma warning disable 660, 661
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null and for a destroyed object, which also equals null, as in Unity.
        public static implicit operator bool(Object obj)
        {
            return (object)obj != null && !obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return a ? (object)a == b : !b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        // Detaches the GameObject, calls OnDestroy of its and its children's components, then marks them destroyed.
        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            go.transform.Detach();
            go.Kill();
        }

        // A placeholder prefab holds nothing but its name, so the copy is a new object, named as Unity names it.
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)(Object)new GameObject(original.name + "(Clone)");
        }
    }
}
