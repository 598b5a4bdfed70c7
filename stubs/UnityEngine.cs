// Stand-in for Unity: only the members that the scripts and the start call. It is not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public List<MonoBehaviour> components = new List<MonoBehaviour>();

        // As in Unity, a new object goes into the scene that is loaded
        public GameObject()
        {
            SceneManager.objects.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (MonoBehaviour component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Each scene's layout by build index, handed in by the start
        public static Dictionary<int, Action> layouts = new Dictionary<int, Action>();
        public static List<GameObject> objects = new List<GameObject>();

        public static void LoadScene(int sceneBuildIndex)
        {
            objects = new List<GameObject>();
            layouts[sceneBuildIndex]();

            // The engine calls each script's private Awake by name
            foreach (GameObject obj in objects)
            {
                foreach (MonoBehaviour script in obj.components)
                {
                    // Only a private Awake is called here; Unity calls Awake whatever its access.
                    script.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
                }
            }
        }
    }
}

// The scripts only name it in using
namespace UnityEngine.UI
{
}
