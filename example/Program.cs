/*
 * Runs the game from text: Main registers the scenes, loads Splash, then reads standard input
 * until it ends, echoing each non-blank line after "> " before Run acts on it, and saves player
 * prefs at the end. Run reaches the game by reflection, with Find giving the first active
 * component of a named type, Convert turning words into arguments and Describe printing field
 * values.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for the game's scenes and takes one command a line from standard input.
/// </summary>
public static class Program
{
    static readonly Assembly game = typeof(Constant).Assembly;

    public static void Main()
    {
        // Invariant culture for this and later threads keeps number parsing and printing
        // independent of the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.Logged += Console.WriteLine;
        Scenes.Register();
        Engine.Load("Splash");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line);
            // Errors of the four caught kinds end only this command: "click Menu" has no dot, so
            // Substring(0, -1) throws an ArgumentOutOfRangeException, which is an
            // ArgumentException and is printed after "? ".
            try
            {
                Run(words);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is InvalidOperationException || e is IndexOutOfRangeException)
            {
                Console.WriteLine("? " + e.Message);
            }
        }
        PlayerPrefs.Save();
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "click":
                // In "click GameController.Restart 3" the last dot splits the type from the
                // method, and the first public Restart taking one parameter (words.Length - 2) is
                // chosen.
                int dot = words[1].LastIndexOf('.');
                Component target = Find(words[1].Substring(0, dot));
                MethodInfo method = target.GetType().GetMethods().First(m => m.Name == words[1].Substring(dot + 1) && m.GetParameters().Length == words.Length - 2);
                object[] args = method.GetParameters().Select((p, i) => Convert(words[i + 2], p.ParameterType)).ToArray();
                // An exception inside the game method is printed, and the frame below still runs.
                try
                {
                    method.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine("Error: " + e.InnerException);
                }
                // One frame lets Start, Update, due Invokes, destroys and a pending scene load
                // follow the click.
                Engine.Run(Engine.Step);
                break;
            case "enter":
            case "exit":
                Collider bike = UnityEngine.Object.FindObjectOfType<BikeControl>().GetComponent<Collider>();
                Engine.SendMessage(Find(words[1]).gameObject, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", bike);
                Engine.Run(Engine.Step);
                break;
            case "wait":
                // Engine.Run rounds to 0.02 s frames, so "wait 1" runs 50 of them.
                Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                break;
            case "show":
                Type type = TypeOf(words[1]);
                // Constant shows only its static fields; any other type needs an active instance,
                // or Find throws.
                object shown = type == typeof(Constant) ? null : Find(words[1]);
                // Constants, fields declared in namespaced types such as the engine's name, and
                // instance fields when there is no instance are left out.
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance))
                    if (!f.IsLiteral && f.DeclaringType.Namespace == null && (shown != null || f.IsStatic))
                        Console.WriteLine("  " + f.Name + ": " + Describe(f.GetValue(f.IsStatic ? null : shown)));
                break;
            case "prefs":
                foreach (var kv in PlayerPrefs.All())
                    Console.WriteLine("  " + kv.Key + " = " + kv.Value);
                break;
            default:
                Console.WriteLine("? commands: click Type.Method [arg ...], enter Type, exit Type, wait SECONDS, show Type, prefs");
                break;
        }
    }

    static Type TypeOf(string name)
    {
        return game.GetType(name) ?? throw new ArgumentException("no type " + name);
    }

    static Component Find(string typeName)
    {
        return (Component)UnityEngine.Object.FindObjectOfType(TypeOf(typeName)) ?? throw new ArgumentException("no active " + typeName);
    }

    static object Convert(string word, Type type)
    {
        // A component argument names a game object: the first active object with that name gives
        // its component of the parameter type.
        if (typeof(Component).IsAssignableFrom(type))
            return Engine.Objects.First(go => go.name == word && go.activeInHierarchy).GetComponent(type);
        if (type.IsEnum)
            return Enum.Parse(type, word);
        return System.Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    static string Describe(object value)
    {
        // The UI and audio cases come before Component, which would otherwise catch them;
        // destroyed objects are false as bools and print "destroyed".
        switch (value)
        {
            case null:
                return "none";
            case GameObject go:
                return go ? go.name + (go.activeSelf ? " on" : " off") : "destroyed";
            case UnityEngine.UI.Text t:
                return "\"" + t.text + "\" " + t.color;
            case UnityEngine.UI.Image i:
                return "fill " + i.fillAmount.ToString("0.####", CultureInfo.InvariantCulture);
            case UnityEngine.UI.Button b:
                return b.name + (b.interactable ? " interactable" : " not interactable");
            case AudioSource a:
                return a.isPlaying ? "playing" : "silent";
            case Component c:
                return c ? c.gameObject.name + " (" + c.GetType().Name + ")" : "destroyed";
            case Array array:
                return "[" + string.Join(", ", array.Cast<object>().Select(Describe)) + "]";
            case float f:
                return f.ToString(CultureInfo.InvariantCulture);
            default:
                return value.ToString();
        }
    }
}
