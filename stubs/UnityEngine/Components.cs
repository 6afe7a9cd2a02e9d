// A stand-in of Unity's API (components, sounds, materials), not Unity: only the members that the
// game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject owner;

        public GameObject gameObject
        {
            get { Check(); return owner; }
            internal set { owner = value; }
        }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The copy that Instantiate puts on a clone: the same field values.</summary>
        internal virtual Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>The position in the world; a change of parent leaves it as it is.</summary>
        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class StateMachineBehaviour : Object
    {
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        Material ownMaterial;

        /// <summary>The renderer's own material: colouring it colours no other object.</summary>
        public Material material
        {
            get { Check(); return ownMaterial ??= new Material(); }
        }

        internal override Component Copy()
        {
            SpriteRenderer copy = (SpriteRenderer)base.Copy();
            copy.ownMaterial = new Material { color = material.color };
            return copy;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class AudioClip : Object
    {
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    /// <summary>Sounds are printed on the console by the clip's name.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Check();
            Console.Error.WriteLine("(son) " + clip.name);
        }
    }
}
