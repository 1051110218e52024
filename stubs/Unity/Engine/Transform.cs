// Stand-in for Unity: UnityEngine.Transform, an object's place in the hierarchy. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        /// <summary>
        /// worldPositionStays is ignored in this stub; Unity uses it to keep the world position,
        /// rotation and scale.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (this.parent != null)
                this.parent.children.Remove(this);
            else
                SceneManager.roots.Remove(gameObject);

            this.parent = parent;
            if (parent != null)
                parent.children.Add(this);
            else
                SceneManager.roots.Add(gameObject);
            gameObject.SendMessages();
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }
}
