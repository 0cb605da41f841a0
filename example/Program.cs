// The start: does the Unity player's part on this machine. It loads build index 0, then reads one
// command a line from standard input until the input ends or the game quits. See README.md.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Start builds MenuScene and runs its first frame before any input is read. Application.quit
    /// is checked before each read, so a script that quits ends the loop without waiting for
    /// another line.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>A new run of the game: the build list, then MenuScene and its first frame.</summary>
    public static void Start()
    {
        // Reset comes first so that saved preferences, the clock, the volume and the quit flag
        // start fresh. The build list then holds 32 names: MenuScene at index 0, Level1 to Level30
        // at indexes 1 to 30, and LevelsScene at 31. buildScene must be set before Load(0), or
        // Load finds nothing to build the scene.
        Engine.Reset();
        Application.scenes.Clear();
        Application.scenes.Add("MenuScene");
        for (int level = 1; level <= 30; level++)
        {
            Application.scenes.Add("Level" + level);
        }
        Application.scenes.Add("LevelsScene");
        Engine.buildScene = Scenes.Build;
        Engine.Load(0);
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so runs of spaces still count as one gap, and a blank line
        // does nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // Three words mean a method with no argument. For those, ElementAtOrDefault(3) gives null,
        // which Click reads as no argument.
        if (words[0] == "click" && (words.Length == 3 || words.Length == 4))
        {
            Click(words[1], words[2], words.ElementAtOrDefault(3));
        }
        else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key))
        {
            // Press only queues the key; the Frame that follows moves it into Input.down for that
            // one frame.
            Input.Press(key);
            Engine.Frame();
        }
        else if (words[0] == "wait" && words.Length == 2 &&
            float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            // The frame count is seconds divided by the 1/60 s frame, rounded: "wait 0.5" runs 30
            // frames and "wait 0.01" runs 1. Zero or a negative time runs none. The loop stops
            // early once a script quits.
            for (int frame = (int)Math.Round(seconds / Engine.frameTime); frame > 0 && !Application.quit; frame--)
            {
                Engine.Frame();
            }
        }
        else if (words[0] == "show" && words.Length == 1)
        {
            ShowScene();
        }
        else if (words[0] == "show" && words.Length == 2)
        {
            ShowObject(words[1]);
        }
        else
        {
            Console.WriteLine("commands: click OBJECT METHOD [ARG], key Escape, wait SECONDS, show, show OBJECT");
        }
    }

    /// <summary>A tap on a showing object: the method runs on the scripts of the object it is wired to, then one frame.</summary>
    static void Click(string name, string methodName, string argument)
    {
        var tapped = GameObject.Find(name);
        if (tapped == null)
        {
            Console.WriteLine(name + " is not showing, so it can't be tapped");
            return;
        }
        // An active child carrying its own Tap covers its parent. For example, Level5 is covered
        // by its child Lock5 until Lock5 is hidden.
        var cover = tapped.transform.children.FirstOrDefault(c => c.gameObject.activeSelf && c.GetComponent<Tap>() != null);
        if (cover != null)
        {
            Console.WriteLine(name + " is covered by " + cover.name);
            return;
        }
        // A button without a Tap, or with a null target, sends the call to its own scripts.
        var holder = tapped.GetComponent<Tap>()?.target ?? tapped;
        foreach (var script in holder.components.OfType<MonoBehaviour>())
        {
            var method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance);
            var parameters = method?.GetParameters();
            // The first script whose public method of that name takes exactly one parameter when
            // an argument is given, or none otherwise, handles the call. The other scripts are
            // passed over.
            if (method == null || parameters.Length != (argument == null ? 0 : 1))
            {
                continue;
            }
            object[] arguments = null;
            if (argument != null)
            {
                try
                {
                    // The text is converted with the invariant culture, so "2" becomes an int 2
                    // and "0.5" becomes a float, whatever the machine's locale.
                    arguments = new[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
                }
                catch (FormatException)
                {
                    Console.WriteLine(methodName + " takes a " + parameters[0].ParameterType.Name);
                    return;
                }
            }
            // The call runs inside one frame, after the Updates, and an exception in it is logged
            // instead of ending the program.
            Engine.Frame(() => Engine.Invoke(script, method, arguments));
            return;
        }
        // This is reached only when no script had a method of that name and parameter count.
        Console.WriteLine(name + " has no " + methodName + (argument == null ? "" : " taking " + argument));
    }

    static void ShowScene()
    {
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0} (build index {1}), Time.timeScale {2}, AudioListener.volume {3}",
            Application.loadedLevelName, Application.loadedLevel, Time.timeScale, AudioListener.volume));
        Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " = " + p.Value)));
        // Only objects active in the hierarchy are listed, in the order they were made.
        Console.WriteLine("showing: " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
    }

    /// <summary>The inspector: the object's state and each component's public fields of plain values.</summary>
    static void ShowObject(string name)
    {
        // Unlike Click, this finds the first object of that name whether or not it is showing, so
        // hidden panels can be inspected.
        var shown = Engine.objects.FirstOrDefault(o => o.name == name);
        if (shown == null)
        {
            Console.WriteLine("no object " + name + " in this scene");
            return;
        }
        Console.WriteLine(name + ": active " + shown.activeSelf + ", showing " + shown.activeInHierarchy + ", tag " + shown.tag +
            ", position " + shown.transform.position + ", forward " + shown.transform.forward);
        // Transform is skipped because its position and forward are printed on the line above.
        foreach (var component in shown.components.Where(c => !(c is Transform)))
        {
            Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", Fields(component, "")));
        }
    }

    /// <summary>
    /// Vector3 counts as plain and prints through its own ToString.
    /// </summary>
    static bool Plain(Type type) => type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(Vector3);

    static System.Collections.Generic.IEnumerable<string> Fields(object holder, string prefix)
    {
        // Static fields are included, so a playerSpeed line shows its shared health value.
        foreach (var field in holder.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
        {
            var value = field.GetValue(holder);
            if (Plain(field.FieldType))
            {
                yield return prefix + field.Name + " = " + Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            else if (prefix == "" && value != null && field.FieldType.IsClass && !field.FieldType.IsArray &&
                !typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
            {
                // Nesting goes one level deep only, since the prefix must be empty. For example,
                // an ETCButton prints "axis.speed = 4". Null values, arrays and Unity objects are
                // not opened.
                foreach (var inner in Fields(value, field.Name + "."))
                {
                    yield return inner;
                }
            }
        }
    }
}

/// <summary>A button on screen: a tap calls a method on the scripts of the object it is wired to.</summary>
public class Tap : MonoBehaviour
{
    /// <summary>
    /// This is the object whose scripts receive the tap.
    /// </summary>
    public GameObject target;
}
