// Stand-in for Unity: scene objects and their transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        readonly bool inScene;

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform { gameObject = this };
            if (inScene) Host.Objects.Add(this);
        }

        /// <summary>Host part: an object kept out of the scene, never updated nor found, only copied.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => inScene && !destroyed && activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// SetActive only flips the flag; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            components.Add(component);
            if (inScene && component is MonoBehaviour script) script.Call("Awake");
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Host.Objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Host.Objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        /// <summary>Calls the method of that name on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
                if (!script.destroyed) script.Call(methodName, value);
        }

        /// <summary>
        /// Destroy runs this at once, so the object leaves the scene immediately; Unity delays
        /// destruction to the end of the frame and calls OnDestroy, which this stub never does.
        /// </summary>
        internal override void Remove()
        {
            Host.Objects.Remove(this);
            foreach (var child in transform.children.ToList()) Destroy(child.gameObject);
            foreach (var component in components) component.destroyed = true;
            transform.SetParent(null);
        }
    }

    public sealed class Transform : Component
    {
        Vector3 world;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion rotation { get; set; } = Quaternion.identity;

        /// <summary>World position; moving a transform moves its children along.</summary>
        public Vector3 position
        {
            get => world;
            set
            {
                foreach (var child in children)
                    child.position = new Vector3(child.world.x + value.x - world.x, child.world.y + value.y - world.y, child.world.z + value.z - world.z);
                world = value;
            }
        }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public void Rotate(Vector3 eulers) => rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulers));
    }
}
