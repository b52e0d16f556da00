// Stand-in for Unity's engine (UnityEngine.dll and the Java class com.unity3d.player.UnityPlayer),
// which can't be had here: only the members that the plug-in, the HSP Java side stand-in and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : MonoBehaviour
        {
            foreach (GameObject gameObject in GameObject.sSceneObjects)
            {
                T component = (T)gameObject.mComponents.Find(each => each is T);
                if (component != null)
                {
                    return component;
                }
            }
            return null;
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject { get; internal set; }

        // Runs the routine up to its first yield; only WaitForEndOfFrame is yielded here.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Frame.sWaiting.Add(routine);
            }
        }
    }

    public class WaitForEndOfFrame
    {
    }

    // Not Unity's: the host ends each frame, as the engine's player loop does. The screenshots asked for
    // in the frame are written, then the coroutines that wait for the end of the frame go on.
    public static class Frame
    {
        internal static readonly List<string> sScreenshots = new List<string>();
        internal static readonly List<IEnumerator> sWaiting = new List<IEnumerator>();

        public static void End()
        {
            foreach (string fileName in sScreenshots)
            {
                Application.WriteBlankPng(fileName);
            }
            sScreenshots.Clear();
            List<IEnumerator> waiting = new List<IEnumerator>(sWaiting);
            sWaiting.Clear();
            foreach (IEnumerator routine in waiting)
            {
                if (routine.MoveNext())
                {
                    sWaiting.Add(routine);
                }
            }
        }
    }

    public class GameObject
    {
        internal static readonly List<GameObject> sSceneObjects = new List<GameObject>();
        internal readonly List<MonoBehaviour> mComponents = new List<MonoBehaviour>();

        public string name { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            sSceneObjects.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            component.gameObject = this;
            mComponents.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return sSceneObjects.Find(gameObject => gameObject.name == name);
        }

        // Calls the public method of that name on each component that has it; throws where none has it.
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (MonoBehaviour component in mComponents)
            {
                // Only public methods are found here, while Unity's SendMessage also reaches
                // private ones.
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
                if (method == null)
                {
                    continue;
                }
                received = true;
                AndroidJavaClass.Invoke(method, component, new object[] { value });
            }
            if (!received)
            {
                // Unity logs an error for a message with no receiver, whereas this stub throws.
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // A blank 1x1 PNG: the renderer is not rebuilt, the file is written where a game's script expects it.
        private const string BLANK_PNG = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=";

        // As in Unity, the file is written at the end of the frame.
        public static void CaptureScreenshot(string fileName)
        {
            Frame.sScreenshots.Add(fileName);
        }

        internal static void WriteBlankPng(string fileName)
        {
            // The name is used as given, relative to the working directory; Unity on mobile puts a
            // relative name under Application.persistentDataPath.
            File.WriteAllBytes(fileName, Convert.FromBase64String(BLANK_PNG));
        }
    }

    // Finds the loaded class of that full name (a Java class's stand-in) and calls its static methods by name.
    public class AndroidJavaClass
    {
        private readonly string mClassName;

        public AndroidJavaClass(string className)
        {
            mClassName = className;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return (T)CallJava(methodName, args);
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallJava(methodName, args);
        }

        private object CallJava(string methodName, object[] args)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(mClassName);
                if (type != null)
                {
                    MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
                    if (method == null)
                    {
                        throw new MissingMethodException(mClassName, methodName);
                    }
                    return Invoke(method, null, args);
                }
            }
            throw new TypeLoadException("Java class not found: " + mClassName);
        }

        internal static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        // Delivered at once, where Unity would deliver it on the next frame.
        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            UnityEngine.GameObject.Find(gameObjectName).SendMessage(methodName, message);
        }
    }
}
