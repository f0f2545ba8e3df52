// Stand-in for the Unity engine, which is not on this machine and is not rebuilt: only the members
// that the scripts in src/ call, doing just enough for them to run in a console program.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Runs the component's OnDestroy, as the engine does when it removes a component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            MethodInfo onDestroy = obj.GetType().GetMethod("OnDestroy",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (onDestroy != null)
            {
                onDestroy.Invoke(obj, null);
            }
        }

        /// <summary>
        /// There are no scene loads here, so there is nothing to keep alive across them.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();
        static readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return _ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            _ints[key] = value;
        }

        /// <summary>
        /// A missing key gives "", as in Unity.
        /// </summary>
        public static string GetString(string key)
        {
            string value;
            return _strings.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            _strings[key] = value;
        }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class HideInInspector : Attribute
    {
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}
