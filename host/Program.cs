// The start: loads mainScene on the engine stand-in and runs it, reading typed commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// One frame is 1/60 s; wait turns seconds into that many frames.
    /// </summary>
    public const float FrameTime = 1f / 60f;

    public static void Main()
    {
        MainScene.Register();
        Engine.Start("mainScene");
        string line;
        // Stops on a quit request or at the end of input.
        while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            Execute(line, Console.Out);
    }

    public static void Execute(string line, TextWriter output)
    {
        // Each command is echoed first, so the output reads as a transcript.
        output.WriteLine("> " + line);
        // At most two parts: the command word and the rest, which keeps its inner spaces.
        var words = line.Trim().Split(' ', 2);
        var rest = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "":
                break;
            case "quit":
                Application.Quit();
                break;
            case "wait":
                // A number that fails to parse leaves 0, and 0 or less runs no frames. wait 1 runs
                // 60 frames; wait 0.5 runs 30.
                float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds);
                for (int frames = (int)Math.Round(seconds / FrameTime); frames > 0 && !Engine.quitRequested; frames--)
                    Engine.Frame(FrameTime);
                break;
            case "pause":
                Engine.SendMessageToAll("OnApplicationPause", true);
                break;
            case "show":
                // What is on the screen: UI under the canvas, as Unity draws it.
                foreach (var gameObject in Engine.sceneObjects.Where(o => o.activeInHierarchy))
                {
                    var text = gameObject.GetComponent<Text>()?.text ?? gameObject.GetComponent<InputField>()?.text;
                    var path = PathOf(gameObject.transform);
                    if (text != null && path.StartsWith("Canvas/"))
                        output.WriteLine(path + ": " + text);
                }
                break;
            case "type":
                // type Class.field words sets the text of the InputField held in that public
                // field. With no words, the text becomes empty.
                var (component, member) = Find(rest.Split(' ', 2)[0]);
                var field = component?.GetType().GetField(member ?? "")?.GetValue(component) as InputField;
                if (field == null)
                    output.WriteLine("no such input field");
                else
                    field.text = rest.Contains(' ') ? rest.Split(' ', 2)[1] : "";
                break;
            default:
                Press(words[0], rest, output);
                break;
        }
    }

    // Presses the button wired to that public method of the scene's component of that type.
    static void Press(string target, string argument, TextWriter output)
    {
        var (component, member) = Find(target);
        var method = component?.GetType().GetMethod(member ?? "");
        if (method == null)
        {
            output.WriteLine("unknown command");
            return;
        }
        // A numeric argument goes in as an int unless the method's first parameter is a string.
        // Otherwise the raw text goes in, empty when none was given. Methods without parameters
        // ignore it.
        object value = int.TryParse(argument, out var number) && method.GetParameters().FirstOrDefault()?.ParameterType != typeof(string) ? number : argument;
        try
        {
            method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
        catch (TargetInvocationException e)
        {
            // Errors thrown inside the method go to standard error, outside the transcript.
            Console.Error.WriteLine(e.InnerException);
        }
        catch (ArgumentException)
        {
            output.WriteLine("wrong argument");
        }
    }

    static (MonoBehaviour, string) Find(string target)
    {
        var parts = target.Split('.');
        // The target must be Type.member with exactly one dot.
        if (parts.Length != 2)
            return (null, null);
        // Takes the first component with that type name in scene order, active or not.
        var component = Engine.sceneObjects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == parts[0]);
        return (component, parts[1]);
    }

    static string PathOf(Transform transform) =>
        transform.parent == null ? transform.name : PathOf(transform.parent) + "/" + transform.name;
}
