// The start, doing the host's part: it loads build index 0 and runs the game, reading commands one
// a line until the end of input. Tests drive the game through the same calls.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Start();
        for (string line; (line = Console.ReadLine()) != null;)
            Do(line);
    }

    public static void Start() => Engine.Load(0);

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "tap" when words.Length >= 3:
                Tap(words[1], words[2], words.Length > 3 ? int.Parse(words[3]) : null);
                break;
            case "drag" when words.Length == 3:
                Drag(words[1], words[2]);
                break;
            case "touch" when words.Length == 3:
                Touch(words[1], words[2]);
                break;
            case "key" when words.Length == 2 && words[1] == "escape":
                Key(KeyCode.Escape);
                break;
            case "wait" when words.Length == 2:
                Wait(float.Parse(words[1], Engine.Numbers));
                break;
            case "show" when words.Length == 2:
                Engine.Say(Show(words[1]));
                break;
            default:
                Engine.Say($"unknown command: {line} (tap OBJECT METHOD [NUMBER], drag OBJECT TARGET, touch A B, key escape, wait SECONDS, show OBJECT)");
                break;
        }
    }

    /// <summary>A tap on a button that is active and on sends METHOD, with NUMBER, to the scene's script.</summary>
    public static void Tap(string button, string method, int? number = null)
    {
        if (!On<Button>(GameObject.Find(button)))
            Engine.Say($"{button} is off");
        else if (!Engine.Send(GameObject.Find("Game_Manager_OBJ"), method, number))
            Engine.Say($"the scene has no {method}");
    }

    /// <summary>Only an object that holds the Drag component follows the pointer to TARGET, then the two touch.</summary>
    public static void Drag(string dragged, string target)
    {
        var held = GameObject.Find(dragged);
        if (held?.GetComponent<global::Drag>() == null)
        {
            Engine.Say($"{dragged} can't be dragged");
            return;
        }
        Input.mousePosition = GameObject.Find(target).transform.position;
        Engine.Send(held, "OnMouseDrag", null);
        Touch(dragged, target);
    }

    /// <summary>Where both colliders of a kind are on, each object gets the other's collider.</summary>
    public static void Touch(string first, string second)
    {
        GameObject a = GameObject.Find(first), b = GameObject.Find(second);
        if (On<BoxCollider>(a) && On<BoxCollider>(b))
        {
            Engine.Send(a, "OnTriggerEnter", b.GetComponent<BoxCollider>());
            Engine.Send(b, "OnTriggerEnter", a.GetComponent<BoxCollider>());
        }
        if (On<Collider2D>(a) && On<Collider2D>(b))
        {
            Engine.Send(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
            Engine.Send(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
        }
    }

    /// <summary>The key is down for one frame.</summary>
    public static void Key(KeyCode key)
    {
        Input.key = key;
        Engine.Frame();
    }

    public static void Wait(float seconds)
    {
        for (int i = (int)Math.Round(seconds * Engine.FramesPerSecond); i > 0; i--)
            Engine.Frame();
    }

    public static string Show(string name)
    {
        var shown = GameObject.Find(name);
        if (shown == null) return $"{name}: not active";
        var t = shown.transform;
        var sprite = shown.GetComponent<SpriteRenderer>();
        var draggable = shown.GetComponent<global::Drag>() != null;
        var particle = shown.GetComponent<ParticleSystem>();
        return $"{name}: position {t.position}, rotation {t.rotation.eulerAngles.z.ToString("0.##", Engine.Numbers)}, scale {t.localScale}, " +
            $"parent {t.parent?.name ?? "none"}, renderer {On<Renderer>(shown)}, collider {On<BoxCollider>(shown)}, button {On<Button>(shown)}, " +
            $"animator {On<Animator>(shown)}, sprite {sprite?.sprite?.name ?? "none"}, colour {sprite?.color}, image {shown.GetComponent<Image>()?.color}, " +
            $"sound {shown.GetComponent<AudioSource>()?.isPlaying}, particle {particle?.isPlaying} {particle?.startColor}, " +
            $"draggable {draggable}";
    }

    static bool On<T>(GameObject target) where T : Behaviour => target?.GetComponent<T>()?.enabled == true;
}
