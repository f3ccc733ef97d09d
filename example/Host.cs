using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads "kel", runs a frame after each command and takes the player's
/// clicks and typing, one command a line:
///   click NAME [METHOD [ARG]]   NAME: an active object's name, the text it shows or a script's type;
///                               NAME#K takes the K-th match. No METHOD presses its Button.
///   type NAME TEXT              sets the Text of NAME
///   wait SECONDS                runs frames of 0.02 s for that long
///   show                        the scene and its active objects
/// </summary>
public static class Host
{
    public const float FrameLength = 0.02f;

    public static void Main()
    {
        Start();
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            try { Do(line); }
            catch (Exception e) { Console.WriteLine("! " + e.Message); }
        }
    }

    /// <summary>A start of the program: the first scene is loaded and its scripts have started.</summary>
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("kel");
        Engine.Frame(FrameLength);
        Engine.Frame(FrameLength);
    }

    public static void Do(string line)
    {
        var words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "click":
                var args = rest.Split(' ', 3);
                Click(args[0], args.Length > 1 ? args[1] : null, args.Length > 2 ? args[2] : null);
                break;
            case "type":
                var parts = rest.Split(' ', 2);
                Object(parts[0]).GetComponent<Text>().text = parts.Length > 1 ? parts[1] : "";
                break;
            case "wait":
                Wait(float.Parse(rest, CultureInfo.InvariantCulture));
                return;
            case "show":
                Show();
                break;
            case "":
                break;
            default:
                throw new ArgumentException("unknown command: " + words[0]);
        }
        Engine.Frame(FrameLength);
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / FrameLength); i++) Engine.Frame(FrameLength);
    }

    static IEnumerable<GameObject> Active() => Hierarchy().Where(g => g.Item1.activeInHierarchy).Select(g => g.Item1);

    static IEnumerable<(GameObject, int)> Hierarchy()
    {
        var stack = new Stack<(GameObject, int)>(RootObjects().Reverse().Select(g => (g, 0)));
        while (stack.Count > 0)
        {
            var (g, depth) = stack.Pop();
            yield return (g, depth);
            foreach (var child in g.transform.Cast<Transform>().Reverse()) stack.Push((child.gameObject, depth + 1));
        }
    }

    static IEnumerable<GameObject> RootObjects() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects();

    /// <summary>The object a command names.</summary>
    public static GameObject Object(string name)
    {
        int k = 0;
        int hash = name.LastIndexOf('#');
        if (hash > 0 && int.TryParse(name.Substring(hash + 1), out k)) name = name.Substring(0, hash);
        var found = Active().Where(g => g.name == name || g.GetComponent<Text>()?.text == name
            || g.GetComponents<Component>().Any(c => c.GetType().Name == name)).ElementAtOrDefault(k);
        return found ?? throw new ArgumentException("no active object " + name);
    }

    public static void Click(string name, string method = null, string arg = null)
    {
        var target = Object(name);
        if (method == null)
        {
            target.GetComponent<Button>().onClick.Invoke();
            return;
        }
        foreach (var component in target.GetComponents<Component>())
        {
            var m = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1));
            if (m == null) continue;
            m.Invoke(component, arg == null ? null : new object[] { arg });
            return;
        }
        throw new ArgumentException(name + " has no " + method);
    }

    static void Show()
    {
        Console.WriteLine("scene: " + Engine.ActiveScene);
        foreach (var (g, depth) in Hierarchy().Where(h => h.Item1.activeInHierarchy))
        {
            string text = g.GetComponent<Text>() is Text t && t.text != "" ? " \"" + t.text + "\"" : "";
            string x = g.GetComponent<RectTransform>() is RectTransform r ? " x=" + Math.Round(r.anchoredPosition.x) : "";
            Console.WriteLine(new string(' ', depth * 2) + g.name + text + x);
        }
    }
}
