// Stand-in for Unity: UnityEngine.Component, a part of a GameObject. Not Unity's code.
namespace UnityEngine
{
    public class Component : Object
    {
        /// <summary>
        /// Settable inside this assembly in this stub, unlike Unity, where a component's gameObject
        /// is read-only.
        /// </summary>
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);

        internal virtual void SendMessages()
        {
        }
    }
}
