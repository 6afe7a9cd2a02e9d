// A stand-in of Unity's API (UnityEngine.Object), not Unity: only the members that the game's
// scripts, the example and the tests call.
using System;

namespace UnityEngine
{
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name
        {
            get { Check(); return objectName; }
            set { Check(); objectName = value; }
        }

        /// <summary>As in Unity, a destroyed object is false and equals null.</summary>
        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        internal void Check()
        {
            if (destroyed)
            {
                throw new MissingReferenceException("The object of type '" + GetType().Name + "' has been destroyed but you are still trying to access it.");
            }
        }

        /// <summary>The clone is a scene object at the given place.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return original.Clone(null, position);
        }

        /// <summary>The clone sits at the parent's position, under it.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return original.Clone(parent, parent.position);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (obj)
            {
                Engine.DestroyLater(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj)
            {
                obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow()
        {
            destroyed = true;
        }
    }
}
