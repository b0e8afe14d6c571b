/*
 * Stand-in for the Unity engine's object model (not the engine itself): objects that hold
 * components, transforms with children, and scripts that run coroutines. Only the members that
 * the project's scripts, the ad stand-in and the host call.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        /// <summary>Copies the original's object and components (not its children), placed there.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
        }

        /// <summary>
        /// Unity defers Destroy to the end of the current frame. Here the object leaves
        /// Engine.Objects and its components count as destroyed at once, so later checks in the
        /// same frame already see it gone.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform.children) Destroy(child.gameObject);
                foreach (Component c in go.components) c.destroyed = true;
                Engine.Objects.Remove(go);
            }
            else if (o is Component c)
            {
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object o) => (o as GameObject ?? (o as Component).gameObject).kept = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>
        /// Unlike Unity, this only sets the flag: OnEnable and OnDisable are never sent, and since
        /// Frame checks activeSelf alone, children of a hidden object keep running.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => GetComponent(typeof(T)) as T;

        public Component GetComponent(System.Type type) => components.Find(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => AddComponent(typeof(T)) as T;

        public Component AddComponent(System.Type type)
        {
            var c = (Component)System.Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            return c;
        }

        /// <summary>Calls the named method, private ones included, on every script of this object.</summary>
        public void SendMessage(string methodName, object value) => components.FindAll(c => c is MonoBehaviour)
            .ForEach(c => Engine.Send((MonoBehaviour)c, methodName, value));
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public Component GetComponent(System.Type type) => gameObject.GetComponent(type);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// Position is kept per object with no parent offset, so moving a parent, unlike in Unity,
        /// leaves its children where they are.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 eulerAngles { get; set; }
        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = eulerAngles };
            set => eulerAngles = value.eulerAngles;
        }
        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Unlike Unity, the child is only added to the new parent's list; it is not removed from a
        /// former parent's list.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Runs the routine to its first yield now, and on from each wait as frames pass.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var running = new Coroutine { owner = this, routine = routine };
            if (running.Advance()) Engine.Coroutines.Add(running);
        }
    }

    internal class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;

        internal bool Advance()
        {
            if (!routine.MoveNext()) return false;
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
            return true;
        }
    }
}
