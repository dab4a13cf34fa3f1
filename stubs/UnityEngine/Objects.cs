// Stand-in for Unity's objects and components: not Unity, only the members the scripts call and what the host needs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            Engine.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; private set; }

        public GameObject gameObject => this;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// A Transform subclass such as RectTransform takes the place of the object's Transform.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            // This stub calls nothing when a script is added, unlike Unity, which runs Awake at
            // once on an active object; here Awake comes from Engine.Load after the scene builder
            // returns.
            var component = new T { gameObject = this };
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public static GameObject Find(string name)
        {
            return Engine.Active().FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Active().FirstOrDefault(o => o.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Active().Where(o => o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var component = t.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        Vector3 angles;

        public Vector3 position { get; set; }

        public Vector3 localPosition
        {
            // This returns the world position whatever the parent is, unlike Unity, where
            // localPosition is relative to the parent.
            get => position;
            set => position = value;
        }

        public Transform parent { get; set; }

        /// <summary>
        /// Each angle is kept within 0 to 360.
        /// </summary>
        public Vector3 eulerAngles
        {
            // The angles read back as they were set, only wrapped, unlike Unity, which stores a
            // rotation and may read back another triple for the same pose.
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        /// <summary>
        /// The x axis turned about z, then x, then y, as Unity applies euler angles.
        /// </summary>
        public Vector3 right
        {
            get
            {
                double z = angles.z * System.Math.PI / 180, x = angles.x * System.Math.PI / 180, y = angles.y * System.Math.PI / 180;
                double vx = System.Math.Cos(z), vy = System.Math.Sin(z);
                double vz = vy * System.Math.Sin(x);
                vy *= System.Math.Cos(x);
                return new Vector3((float)(vx * System.Math.Cos(y) + vz * System.Math.Sin(y)), (float)vy, (float)(vz * System.Math.Cos(y) - vx * System.Math.Sin(y)));
            }
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
        }

        static float Wrap(float angle)
        {
            return (angle % 360 + 360) % 360;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Canvas : Component
    {
    }

    public class ParticleSystem : Component
    {
        Color startColor = Color.white;

        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public Color startColor
            {
                get => system.startColor;
                set => system.startColor = value;
            }
        }
    }
}
