using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Beam
{
    /// <summary>
    /// The prefab pass: fills each property marked with a PREFAB_PROCESSOR_Get… attribute from the
    /// object, its children or its parents, then runs the methods marked ExecuteOnProcess.
    /// </summary>
    public static class PrefabProcessor
    {
        private static readonly Func<GameObject, Type, Component[]> Own = (obj, type) => obj.GetComponents(type);
        private static readonly Func<GameObject, Type, Component[]> InChildren = (obj, type) => obj.GetComponentsInChildren(type);
        private static readonly Func<GameObject, Type, Component[]> InParent = (obj, type) => obj.GetComponentsInParent(type);

        /// <summary>
        /// The look-up each attribute asks for; an array property takes every match, any other the
        /// first.
        /// </summary>
        private static readonly Dictionary<Type, Func<GameObject, Type, Component[]>> Lookups = new Dictionary<Type, Func<GameObject, Type, Component[]>>
        {
            { typeof(PREFAB_PROCESSOR_GetComponentAttribute), Own },
            { typeof(PREFAB_PROCESSOR_GetComponentsAttribute), Own },
            { typeof(PREFAB_PROCESSOR_GetComponentInChildrenAttribute), InChildren },
            { typeof(PREFAB_PROCESSOR_GetComponentsInChildrenAttribute), InChildren },
            { typeof(PREFAB_PROCESSOR_GetComponentInParent), InParent },
            { typeof(PREFAB_PROCESSOR_GetComponentsInParent), InParent },
        };

        public static void Process(GameObject prefab)
        {
            Component[] components = prefab.GetComponentsInChildren(typeof(Component));
            foreach (Component component in components)
            {
                foreach (PropertyInfo property in DeclaredMembers(component).OfType<PropertyInfo>())
                {
                    foreach (Attribute mark in property.GetCustomAttributes().Where(mark => Lookups.ContainsKey(mark.GetType())))
                    {
                        Type type = property.PropertyType.GetElementType() ?? property.PropertyType;
                        Component[] found = Lookups[mark.GetType()](component.gameObject, type);
                        Array values = Array.CreateInstance(type, found.Length);
                        Array.Copy(found, values, found.Length);
                        property.SetValue(component, property.PropertyType.IsArray ? values : found.FirstOrDefault());
                    }
                }
            }

            foreach (Component component in components)
            {
                foreach (MethodInfo method in DeclaredMembers(component).OfType<MethodInfo>().Where(method => method.IsDefined(typeof(PREFAB_PROCESSOR_ExecuteOnProcessAttribute))))
                {
                    method.Invoke(component, null);
                }
            }
        }

        /// <summary>
        /// The members of the component's type and its bases, each taken from the type that
        /// declares it, so that a base's private setters and methods can be reached.
        /// </summary>
        internal static IEnumerable<MemberInfo> DeclaredMembers(Component component)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                foreach (MemberInfo member in type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    yield return member;
                }
            }
        }
    }

    /// <summary>
    /// The scene pass: hands each property marked SCENE_PROCESSOR_GetSingleInstance, also through
    /// an override, the scene's single instance of its type.
    /// </summary>
    public static class SceneProcessor
    {
        public static void Process(GameObject[] roots)
        {
            Component[] components = roots.SelectMany(root => root.GetComponentsInChildren(typeof(Component))).ToArray();
            foreach (Component component in components)
            {
                foreach (PropertyInfo property in PrefabProcessor.DeclaredMembers(component).OfType<PropertyInfo>().Where(property => Attribute.IsDefined(property, typeof(SCENE_PROCESSOR_GetSingleInstance), true)))
                {
                    property.SetValue(component, components.FirstOrDefault(property.PropertyType.IsInstanceOfType));
                }
            }
        }
    }
}
