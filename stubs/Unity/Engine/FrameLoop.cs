// Stand-in for Unity's player loop: the host calls Step once a frame. Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        // Start for the behaviours due, then the coroutines waiting on the frame before this one go on,
        // but those of an object that is no longer active end
        public static void Step()
        {
            var waiting = coroutines.ToArray();
            foreach (var behaviour in starts.ToArray())
            {
                if (!behaviour.isActiveAndEnabled)
                    continue;
                starts.Remove(behaviour);
                behaviour.started = true;
                behaviour.SendMessage("Start");
            }
            foreach (var coroutine in waiting)
            {
                if (!coroutine.owner.gameObject.activeInHierarchy || !coroutine.routine.MoveNext())
                    coroutines.Remove(coroutine);
            }
        }
    }
}
