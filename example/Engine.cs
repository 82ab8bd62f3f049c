// The engine's part of the game, in place of Unity and its scene files: it builds a scene's objects,
// calls Start, passes on button presses by handler name and tells what changed on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds one scene at a time. Each LoadScene call replaces the objects list, the audio source and
/// the script, so Find and Press act only on the scene loaded most recently.
/// </summary>
public class Engine
{
    public string sceneName;
    public MonoBehaviour script;
    public AudioSource audio;
    public List<GameObject> objects;
    /// <summary>
    /// SceneManager.LoadScene sets this during a handler instead of loading. Press reads it after
    /// the handler returns, so the press's own changes are listed before the new scene's changes.
    /// </summary>
    private string sceneToLoad;

    public Engine()
    {
        SceneManager.sceneLoader = name => sceneToLoad = name;
    }

    public GameObject Find(string name)
    {
        // Throws unless exactly one object in the current scene has that name.
        return objects.Single(o => o.name == name);
    }

    /// <summary>Calls the handler as a button's OnClick would and returns what changed.</summary>
    public List<string> Press(string handler)
    {
        // Only public no-argument instance methods declared on the script's own class count. A
        // scene with no script gives a null method.
        MethodInfo method = script?.GetType().GetMethod(handler,
            BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (method == null || method.ReturnType != typeof(void))
        {
            return new List<string> { "no handler: " + handler };
        }
        // Counted here as well as in Run, so the sounds this press started can be listed again as
        // cut if a scene load follows.
        int soundsBefore = audio.played.Count;
        List<string> changes = Run(() => method.Invoke(script, null));
        if (sceneToLoad != null)
        {
            if (!audio.gameObject.keptOnLoad)
            {
                // The load destroys this scene's objects, which cuts off the sounds the press started.
                changes.AddRange(audio.played.Skip(soundsBefore).Select(clip => "sound cut: " + clip.name));
            }
            // Adds the new scene's changes after the press's own, beginning with its "scene
            // loaded" line.
            changes.AddRange(LoadScene(sceneToLoad));
        }
        return changes;
    }

    /// <summary>Builds the scene as its scene file would, calls Start and returns what it showed.</summary>
    public List<string> LoadScene(string name)
    {
        sceneName = name;
        sceneToLoad = null;
        // The root object carries the audio source and the script. It stays active, because only
        // objects made by NewObject start hidden.
        GameObject root = new GameObject(sceneName);
        audio = root.AddComponent<AudioSource>();
        objects = new List<GameObject> { root };
        // Any other name, such as ClearScene, gets no script, so every later Press there returns
        // "no handler".
        script = sceneName switch
        {
            "TitleScene" => root.AddComponent<TitleManager>(),
            "GameScene" => root.AddComponent<GameManager>(),
            _ => null,
        };
        List<MonoBehaviour> started = new List<MonoBehaviour>();
        if (script != null)
        {
            // Filled before Start, so Start finds its fields already set.
            FillFields();
            started.Add(script);
        }
        if (sceneName == "TitleScene")
        {
            GameObject label = NewObject("textHowToPlay");
            Text text = label.AddComponent<Text>();
            text.text = "部屋から出よう";
            text.fontSize = 40;
            TextLocalizer localizer = label.AddComponent<TextLocalizer>();
            localizer.englishText = "Get out of the room";
            localizer.englishFontSize = 30;
            started.Add(localizer);
        }
        // Changes are measured against the state just after building, so a hidden button that
        // Start shows appears as "on: name".
        List<string> changes = Run(() => started.ForEach(Start));
        changes.Insert(0, "scene loaded: " + sceneName);
        return changes;
    }

    /// <summary>Calls the script's Start, as the engine does when its scene is loaded.</summary>
    public static void Start(MonoBehaviour script)
    {
        // Every script passed in must declare a non-public instance Start.
        script.GetType().GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(script, null);
    }

    /// <summary>Fills each public field of the script as the scene file would.</summary>
    private void FillFields()
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(AudioSource))
            {
                field.SetValue(script, audio);
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                // Each clip takes its field's name, so a reported sound reads as that field's
                // name.
                field.SetValue(script, new AudioClip { name = field.Name });
            }
            else if (field.FieldType == typeof(GameObject))
            {
                GameObject created = NewObject(field.Name);
                // Only this object gets a Text, so only its text and font size change in the
                // description.
                if (field.Name == "buttonMessageText")
                {
                    created.AddComponent<Text>();
                }
                field.SetValue(script, created);
            }
            else if (field.GetValue(script) is GameObject[] buttons)
            {
                for (int i = 0; i < buttons.Length; i++)
                {
                    buttons[i] = NewObject(field.Name + i);
                    buttons[i].AddComponent<Image>();
                }
            }
            else if (field.GetValue(script) is Sprite[] sprites)
            {
                for (int i = 0; i < sprites.Length; i++)
                {
                    sprites[i] = new Sprite { name = field.Name + i };
                }
            }
        }
    }

    private GameObject NewObject(string name)
    {
        GameObject created = new GameObject(name);
        created.SetActive(false);
        objects.Add(created);
        return created;
    }

    /// <summary>Runs the action and lists what it changed on the screen.</summary>
    private List<string> Run(Action action)
    {
        // before[i] matches objects[i] only while the action leaves the list unchanged.
        List<string[]> before = objects.Select(Describe).ToList();
        int soundsBefore = audio.played.Count;
        int adsBefore = Advertisement.shown;
        action();
        List<string> changes = new List<string>();
        for (int i = 0; i < objects.Count; i++)
        {
            // Except keeps only the new lines. An object moved to (0, 1, 0) yields a single
            // "position: name (0, 1, 0)" line.
            changes.AddRange(Describe(objects[i]).Except(before[i]));
        }
        changes.AddRange(audio.played.Skip(soundsBefore).Select(clip => "sound: " + clip.name));
        // If the counter goes from 2 to 3, one "ad shown" line is added.
        changes.AddRange(Enumerable.Repeat("ad shown", Advertisement.shown - adsBefore));
        return changes;
    }

    /// <summary>
    /// Each line carries the object's name, so the same state on two objects gives distinct lines.
    /// A missing Image or Text gives an empty value.
    /// </summary>
    private static string[] Describe(GameObject o)
    {
        Text text = o.GetComponent<Text>();
        return new[]
        {
            (o.activeSelf ? "on: " : "off: ") + o.name,
            "position: " + o.name + " " + o.transform.localPosition,
            "sprite: " + o.name + " " + o.GetComponent<Image>()?.sprite?.name,
            "text: " + o.name + " \"" + text?.text?.Replace("\n", "\\n") + "\"",
            "font size: " + o.name + " " + text?.fontSize,
        };
    }
}
