// Stand-in for Unity: UnityEngine.GameObject, a named node with a transform and components. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform; Unity's constructor gives a plain Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            SceneManager.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            SendMessages();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(Type type)
        {
            // Component attributes are ignored here: Unity adds the types named by
            // [RequireComponent] and refuses a duplicate under [DisallowMultipleComponent].
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.SendMessages();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var result = new List<T>();
            CollectComponents(result, includeInactive);
            return result.ToArray();
        }

        private void CollectComponents<T>(List<T> result, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            result.AddRange(components.OfType<T>());
            foreach (Transform child in transform)
                child.gameObject.CollectComponents(result, includeInactive);
        }

        // Brings every behaviour below this object up to date with whether it is now active
        internal void SendMessages()
        {
            foreach (var component in components.ToArray())
                component.SendMessages();
            foreach (Transform child in transform.children.ToArray())
                child.gameObject.SendMessages();
        }
    }
}
