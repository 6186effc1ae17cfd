// Stand-in for what a Unity scene file does for a component (no scene files are written here):
// shared by the example and the tests.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Inspector
    {
        // Creates the component on a new GameObject named after its class and fills each empty
        // Inspector field: with the given object of the field's type, else with a new object named
        // after the field (a GameObject, or one carrying the field's component).
        public static T Create<T>(params Object[] given) where T : Component, new()
        {
            var component = new GameObject(typeof(T).Name).AddComponent<T>();
            for (var type = typeof(T); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeFieldAttribute))) && field.GetValue(component) == null)
                    {
                        field.SetValue(component, given.FirstOrDefault(field.FieldType.IsInstanceOfType) ?? New(field));
                    }
                }
            }
            return component;
        }

        static object New(FieldInfo field)
        {
            if (field.FieldType == typeof(GameObject))
            {
                return new GameObject(field.Name);
            }
            if (typeof(Component).IsAssignableFrom(field.FieldType))
            {
                return new GameObject(field.Name).AddComponent((Component)Activator.CreateInstance(field.FieldType));
            }
            if (typeof(Object).IsAssignableFrom(field.FieldType))
            {
                var created = (Object)Activator.CreateInstance(field.FieldType);
                created.name = field.Name;
                return created;
            }
            return null;
        }
    }
}
