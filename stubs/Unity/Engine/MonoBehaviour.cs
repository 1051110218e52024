// Stand-in for Unity: UnityEngine.MonoBehaviour, with the messages Awake, OnEnable, OnDisable and Start. Not Unity's code.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        private bool awoken;
        internal bool isActiveAndEnabled;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                FrameLoop.coroutines.Add((this, routine));
        }

        internal override void SendMessages()
        {
            if (gameObject.activeInHierarchy && !awoken)
            {
                awoken = true;
                SendMessage("Awake");
            }

            var isOn = enabled && gameObject.activeInHierarchy;
            if (isOn == isActiveAndEnabled)
                return;
            isActiveAndEnabled = isOn;
            SendMessage(isOn ? "OnEnable" : "OnDisable");
            if (isOn && !started && !FrameLoop.starts.Contains(this))
                FrameLoop.starts.Add(this);
        }

        // Finds the message by name, private or public, on this class or the nearest base class that has it
        internal void SendMessage(string message)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
