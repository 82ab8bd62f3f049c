// Stand-in for the Unity engine, not Unity itself: only the members that src/ calls, and the few
// the host example needs to build a scene (AddComponent, SceneManager.sceneLoader). No rendering.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public class Transform
    {
        public Vector3 localPosition;
    }

    public class Object
    {
        /// <summary>Marks the object for the host to keep when it loads the next scene.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keptOnLoad = true;
        }

        /// <summary>The stand-in keeps no clock, so an object given a delay is never destroyed here.</summary>
        public static void Destroy(Object obj, float t)
        {
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;
        public bool keptOnLoad { get; internal set; }
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>Keeps every clip it is asked to play, in order, in place of playing it.</summary>
    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    /// <summary>A blank placeholder for a sound: it carries a name only.</summary>
    public class AudioClip
    {
        public string name;
        public float length;
    }

    /// <summary>A blank placeholder for an image: it carries a name only.</summary>
    public class Sprite
    {
        public string name;
    }

    public enum SystemLanguage
    {
        English,
        Japanese,
        Unknown,
    }

    public static class Application
    {
        /// <summary>The machine's UI language, so LANG=ja_JP.UTF-8 gives Japanese.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "ja":
                        return SystemLanguage.Japanese;
                    case "en":
                        return SystemLanguage.English;
                    default:
                        return SystemLanguage.Unknown;
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class MultilineAttribute : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
        public int fontSize;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host that builds scenes; LoadScene hands the scene name on to it.</summary>
        public static Action<string> sceneLoader;

        public static void LoadScene(string sceneName)
        {
            sceneLoader(sceneName);
        }
    }
}
