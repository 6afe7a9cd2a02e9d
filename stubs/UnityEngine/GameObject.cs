// A stand-in of Unity's API (UnityEngine.GameObject), not Unity: only the members that the game's
// scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool isAsset;
        readonly Transform ownTransform;
        string objectTag = "Untagged";
        bool active = true;

        /// <summary>A new object of the scene.</summary>
        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            isAsset = asset;
            ownTransform = new Transform();
            Attach(ownTransform);
            this.name = name;
            if (!asset)
            {
                Engine.Register(this);
            }
        }

        public override string name
        {
            get => base.name;
            set
            {
                if (!isAsset)
                {
                    Engine.Rename(this, base.name, value);
                }
                base.name = value;
            }
        }

        public string tag
        {
            get { Check(); return objectTag; }
            set { Check(); objectTag = value; }
        }

        public Transform transform
        {
            get { Check(); return ownTransform; }
        }

        public bool activeInHierarchy => active && !destroyed && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes, while Unity would also call OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            Check();
            active = value;
        }

        /// <summary>Only active scene objects that are not destroyed are found.</summary>
        public static GameObject Find(string name) => Engine.FindByName(name);

        /// <summary>
        /// Any tag is looked up, and an unknown one gives null, whereas Unity throws for a tag that
        /// is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject o in Engine.SceneObjects)
            {
                if (o.activeInHierarchy && o.objectTag == tag)
                {
                    return o;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            Check();
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default;
        }

        /// <summary>The object itself first, then its children.</summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in ownTransform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>Unity's serializer gives the new component empty public lists and strings.</summary>
        public Component AddComponent(Type type)
        {
            // The new component's Awake and OnEnable are not called, unlike Unity, which calls
            // them during AddComponent on an active object.
            Check();
            Component c = (Component)Activator.CreateInstance(type);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                bool list = f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>);
                if (f.GetValue(c) == null && (list || f.FieldType == typeof(string)))
                {
                    f.SetValue(c, list ? Activator.CreateInstance(f.FieldType) : "");
                }
            }
            Attach(c);
            return c;
        }

        void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (!isAsset && c is MonoBehaviour b)
            {
                Engine.Register(b);
            }
        }

        /// <summary>A scene object named name(Clone), with copies of the components, children and tag.</summary>
        internal GameObject Clone(Transform parent, Vector3 position)
        {
            Check();
            GameObject copy = new GameObject(name + "(Clone)");
            copy.objectTag = objectTag;
            copy.active = active;
            copy.ownTransform.position = position;
            copy.ownTransform.localScale = ownTransform.localScale;
            copy.ownTransform.parent = parent;
            foreach (Component c in components)
            {
                if (c != ownTransform)
                {
                    copy.Attach(c.Copy());
                }
            }
            foreach (Transform child in ownTransform.children.ToArray())
            {
                // Each child clone is also named with (Clone), whereas Unity adds it only to the
                // root of the copy.
                child.gameObject.Clone(copy.ownTransform, position + (child.position - ownTransform.position));
            }
            return copy;
        }

        /// <summary>Destroys the object, its components and its children.</summary>
        internal override void DestroyNow()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Transform child in ownTransform.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components)
            {
                c.DestroyNow();
            }
            if (!isAsset)
            {
                Engine.Rename(this, base.name, null);
            }
            base.DestroyNow();
        }
    }
}
