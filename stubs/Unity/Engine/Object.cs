// Stand-in for Unity: UnityEngine.Object, the base of engine objects, and Instantiate. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        // Copies the whole hierarchy inactive, then its serialized fields, then parents and activates it
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var source = original as GameObject ?? (original as Component).gameObject;
            var copies = new Dictionary<Object, Object>();
            var copy = CopyHierarchy(source, null, copies);
            foreach (var pair in copies)
            {
                if (pair.Key is Component component && !(component is Transform))
                    CopyFields(component, (Component)pair.Value, copies);
            }
            copy.transform.SetParent(parent, false);
            copy.SetActive(source.activeSelf);
            return (T)copies[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            // Every copy keeps its source's name, while Unity appends "(Clone)" to the root copy's
            // name.
            var copy = new GameObject(source.name);
            copy.SetActive(parent != null && source.activeSelf);
            copy.transform.SetParent(parent, false);
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var component in source.components)
            {
                if (!(component is Transform))
                    copies[component] = copy.AddComponent(component.GetType());
            }
            foreach (Transform child in source.transform)
                CopyHierarchy(child.gameObject, copy.transform, copies);
            return copy;
        }

        // Unity serializes public and [SerializeField] fields; delegates and other fields keep their initial values
        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> copies)
        {
            for (var type = source.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unlike Unity, public fields marked [NonSerialized] are copied as well.
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && !typeof(Delegate).IsAssignableFrom(field.FieldType))
                        field.SetValue(copy, Map(field.GetValue(source), copies));
                }
            }
        }

        private static object Map(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object reference && copies.TryGetValue(reference, out var copy))
                return copy;
            // Lists and other non-Object reference values are shared with the original here,
            // whereas Unity gives the copy its own serialized instance.
            if (!(value is Array array))
                return value;
            var result = (Array)array.Clone();
            for (var i = 0; i < result.Length; i++)
                result.SetValue(Map(array.GetValue(i), copies), i);
            return result;
        }
    }
}
