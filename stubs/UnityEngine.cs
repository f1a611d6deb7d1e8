// Stand-in for the Unity engine: only what SwitchLight and the example's host part use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object { public string name; }

    public class Texture : Object { }

    public class Flare : Object { }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component { }

    public class GUITexture : Component { public Texture texture; }

    public class Light : Component
    {
        public float intensity;
        public float range;
        public Flare flare;
    }

    public class GameObject : Object
    {
        private List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // How the engine calls Start and Update.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    /// <summary>
    /// In this stub deltaTime is a writable field set by the host, while Unity's is a read-only
    /// property the engine updates each frame.
    /// </summary>
    public static class Time { public static float deltaTime; }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

    public class HideInInspector : Attribute { }
}
