// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Transform, RectTransform, MonoBehaviour). Unity is the host and is not rebuilt here: this holds
// only what the game's scripts, the example and the tests call, plus what the host does for them
// (SendMessage makes Unity's calls such as Awake, Start, Update and OnTriggerEnter).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the object, its components and its children; the copy has no parent.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy(original.name + "(Clone)", null);
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            return copy;
        }

        /// <summary>
        /// Copies the object under parent, keeping its local values (the scripts pass false).
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            return original.Copy(original.name + "(Clone)", parent);
        }

        public static void Destroy(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            GameObject.live.Remove(gameObject);
            gameObject.transform.SetParent(null);
            foreach (Transform child in gameObject.transform.children.ToList())
                Destroy(child.gameObject);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.live.OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            live.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// A Transform or RectTransform takes the place of the object's Transform.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform && components.Count > 0)
                components[0] = component;
            else
                components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// What the host does: calls the named method, whatever its access, on every MonoBehaviour
        /// of this object, with value as its argument when it takes one.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                    continue;
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return live.FirstOrDefault(g => g.activeSelf && g.tag == tag);
        }

        internal GameObject Copy(string copyName, Transform parent)
        {
            GameObject copy = new GameObject(copyName);
            copy.tag = tag;
            copy.activeSelf = activeSelf;
            copy.components.Clear();
            foreach (Component component in components)
                copy.components.Add(component.CopyTo(copy));
            copy.transform.SetParent(parent);
            foreach (Transform child in transform.children)
                child.gameObject.Copy(child.gameObject.name, copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parent;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
        }

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + translation;
        }

        internal override Component CopyTo(GameObject owner)
        {
            Transform copy = (Transform)base.CopyTo(owner);
            copy.parent = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine through at once: each WaitForSeconds counts as passed.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            IEnumerator routine = (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            while (routine.MoveNext())
            {
            }
        }
    }
}
