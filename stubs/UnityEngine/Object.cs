// Unity 引擎的替身: Object、Component、MonoBehaviour、GameObject，只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Lacks Unity's overloaded ==, so destroyed objects never equal null here.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// 销毁GameObject，如Unity一样调用其各组件的OnDestroy
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Destroys at once and ignores non-GameObjects; Unity defers destruction to the end of
            // the frame and also destroys components.
            GameObject gameObject = obj as GameObject;
            if (gameObject != null && GameObject.all.Remove(gameObject))
            {
                foreach (Component component in gameObject.components)
                {
                    Invoke(component, "OnDestroy");
                }
            }
        }

        /// <summary>
        /// 按名字调用组件的方法，私有方法及基类的也可
        /// </summary>
        internal static bool Invoke(Component component, string methodName, params object[] args)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : args);
                    return true;
                }
            }
            return false;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            return all.Find((GameObject item) => item.name == name);
        }

        /// <summary>
        /// 创建组件并如Unity一样调用其Awake
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Invoke(component, "Awake");
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find((Component item) => type.IsInstanceOfType(item));
        }

        /// <summary>
        /// Java端UnitySendMessage的去处：调用各组件上该名字的方法
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // A method that no component has is ignored here; Unity reports a missing receiver as
            // an error by default.
            foreach (Component component in components.ToArray())
            {
                Invoke(component, methodName, value);
            }
        }
    }
}
