/*
 * Stand-in for the engine program's part, not for Unity itself: builds each scene in code with
 * just the objects its scripts use, fills their public fields as the editor would, runs frames
 * and takes typed input on standard input, one command a line (see README.md).
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    const float FrameTime = 0.02f;
    static TextWriter output => Engine.output;

    public static void Main(string[] args) => Run(args.Length > 0 ? args[0] : "Logo", System.Console.In, System.Console.Out);

    /// <summary>Starts at the scene and follows the commands until the input ends or the game quits.</summary>
    public static void Run(string scene, TextReader input, TextWriter writer)
    {
        Engine.Start(scene, Build, writer);
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (words.Length > 0) Command(words, line);
        }
    }

    static void Command(string[] w, string line)
    {
        switch (w[0])
        {
            case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                for (int i = (int)System.Math.Round(seconds / FrameTime); i > 0 && !Engine.quit; i--) Engine.Frame(FrameTime);
                break;
            case "click" when w.Length == 1:
                Engine.Frame(FrameTime, mouse: true);
                break;
            case "key" when w.Length == 2 && System.Enum.TryParse(w[1], out KeyCode key):
                Engine.Frame(FrameTime, key: key);
                break;
            case "press" when w.Length == 2:
                Press(w[1]);
                break;
            case "enter" or "stay" or "exit" when w.Length == 3:
                Contact("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1) + "2D", w[1], w[2]);
                break;
            case "pref" when w.Length == 3 && int.TryParse(w[2], out int value):
                PlayerPrefs.SetInt(w[1], value);
                break;
            case "show" when w.Length == 2:
                Show(w[1]);
                break;
            case "prefs" when w.Length == 1:
                output.WriteLine($"scene={Application.loadedLevelName} timeScale={F(Time.timeScale)} volume={F(AudioListener.volume)}");
                foreach (KeyValuePair<string, int> pref in PlayerPrefs.saved) output.WriteLine($"{pref.Key}={pref.Value}");
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>A UI button that calls a public method of the scene's script, in one frame.</summary>
    static void Press(string button)
    {
        string[] parts = button.Split('.');
        MonoBehaviour script = Engine.Scripts().FirstOrDefault(s => s.GetType().Name == parts[0]);
        if (script is null || parts.Length != 2 || script.GetType().GetMethod(parts[1], System.Type.EmptyTypes) is null)
        {
            output.WriteLine("no button for " + button);
            return;
        }
        Engine.Send(script, parts[1], null);
        Engine.Frame(FrameTime);
    }

    /// <summary>A trigger contact, told to both sides, with an active object of that tag or a new one.</summary>
    static void Contact(string message, string name, string tag)
    {
        GameObject one = Find(name);
        if (one is null)
        {
            output.WriteLine("no object named " + name);
            return;
        }
        GameObject other = Engine.Objects.FirstOrDefault(go => go.activeSelf && go.tag == tag) ?? new GameObject(tag) { tag = tag };
        // Unity would send OnTrigger...2D messages only when its physics found two overlapping
        // colliders, at least one a trigger, with a Rigidbody2D involved. Here the command alone
        // makes the contact, and each side gets the other's collider, which is added as a
        // BoxCollider2D if it had none.
        one.SendMessage(message, Collider(other));
        other.SendMessage(message, Collider(one));
        Engine.Frame(FrameTime);
    }

    static Collider2D Collider(GameObject go) => go.GetComponent<Collider2D>() ?? go.AddComponent<BoxCollider2D>();

    static void Show(string name)
    {
        GameObject go = Find(name);
        if (go is null)
        {
            output.WriteLine("no object named " + name);
            return;
        }
        Transform t = go.transform;
        output.WriteLine($"{go.name}: active={go.activeSelf} position={V(t.position)} scale={V(t.localScale)} rotation={V(t.eulerAngles)}");
        foreach (Component c in go.components.Skip(1))
            output.WriteLine($"  {c.GetType().Name}:{(c is Behaviour b ? " enabled=" + b.enabled : "")}{Holds(c)}");
    }

    static string Holds(Component c) => c switch
    {
        Text text => $" text=\"{text.text}\"",
        Rigidbody2D body => $" velocity={V(body.velocity)} gravityScale={F(body.gravityScale)}",
        SpriteRenderer sprite => $" enabled={sprite.enabled} alpha={F(sprite.material.color.a)}",
        Animator animator => string.Concat(animator.flags.Select(flag => $" {flag.Key}={flag.Value}")),
        MonoBehaviour script => string.Concat(script.GetType().GetFields()
            .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string))
            .Select(f => $" {f.Name}={(f.GetValue(script) is float x ? F(x) : f.GetValue(script))}")),
        _ => ""
    };

    static string F(float x) => x.ToString("0.##", CultureInfo.InvariantCulture);

    static string V(Vector3 v) => $"({F(v.x)}, {F(v.y)}, {F(v.z)})";

    static GameObject Find(string name) => Engine.Objects.FirstOrDefault(go => go.name == name);

    static T Script<T>(string name, string tag = "Untagged", float x = 0, float y = 0) where T : MonoBehaviour
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.position = new Vector3(x, y, 0);
        return go.AddComponent<T>();
    }

    /// <summary>The scene as the editor left it: its scripts with their fields filled, panels hidden.</summary>
    static void Build(string scene)
    {
        switch (scene)
        {
            case "Logo":
                Script<LightFlicker>("LightFlicker");
                break;
            case "Main":
                Script<Buttons>("Buttons");
                Transform characters = Script<CharacterSelect>("CharacterSelect").transform;
                for (int i = 0; i < 18; i++) new GameObject("ConfirmButton" + i).transform.SetParent(characters);
                Script<BackGroundMusic>("BackGroundMusic");
                Script<GoogleMobileAdsDemoScript>("google");
                Script<GoogleAds>("GoogleAds");
                MainScript background = Script<MainScript>("MainScript");
                background.gameObject.AddComponent<Rigidbody2D>();
                background.speed = 1;
                break;
            case "1":
                Player player = Script<Player>("Player", "Player", -9.5f, -2.84f);
                foreach (System.Type type in new[] { typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator) })
                    player.gameObject.AddComponent(type);
                player.speed = 2;
                player.jump = 8;
                player.camSpeed = 2;
                player.rightMove = true;
                Script<CameraShake>("cam", "MainCamera").transform.position = new Vector3(0, 0, -10);
                Script<Buttons>("Buttons");
                Script<GoogleMobileAdsDemoScript>("google");
                Script<Adsint>("Adsint");
                Script<GoogleAds>("GoogleAds");
                Script<Ground>("Ground", "Ground", 0, -4);
                MoveEnemy enemy = Script<MoveEnemy>("Enemy", "Enemy", 3, 2);
                enemy.gameObject.AddComponent<Rigidbody2D>();
                enemy.moveSpeed = 2;
                Script<JumpEffect>("JumpEffect", "JumpPower", 2, -3).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                Script<ChangeDirection>("ChangeDirection", "JumpCh", 5, -3).transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                break;
            default:
                output.WriteLine("no scene named " + scene);
                return;
        }
        foreach (MonoBehaviour script in Engine.Scripts().ToList()) Wire(script);
        foreach (GameObject go in Engine.Objects.ToList())
        {
            Match numbered = Regex.Match(go.name, @"^(level|next|teleport)(\d+)$");
            int n = numbered.Success ? int.Parse(numbered.Groups[2].Value) : 0;
            if (numbered.Groups[1].Value == "level") go.AddComponent<Rigidbody2D>();
            if (numbered.Groups[1].Value == "next") go.tag = n == 1 ? "Next" : "Next" + n;
            if (numbered.Groups[1].Value == "teleport") go.transform.position = new Vector3(n, 1, 0);
            if (Regex.IsMatch(go.name, @"^(buyPanel|quit|startOverPanel|iconPanel|playersPanel|pausedPanel|winPanel|appear\d+|(level|next)([2-9]|\d\d))$"))
                go.SetActive(false);
        }
    }

    /// <summary>
    /// Fills each empty public field: a script with that script from the scene; a component with the
    /// script's own one of that type, else with one on an object named after the field; a GameObject
    /// with the object named after the field. Objects not yet in the scene are made.
    /// </summary>
    static void Wire(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            System.Type type = field.FieldType;
            if (field.GetValue(script) is not null || !typeof(Object).IsAssignableFrom(type)) continue;
            if (typeof(MonoBehaviour).IsAssignableFrom(type))
                field.SetValue(script, Engine.Scripts().FirstOrDefault(type.IsInstanceOfType));
            else if (type != typeof(GameObject) && script.GetComponent(type) is Component own)
                field.SetValue(script, own);
            else
            {
                GameObject named = Find(field.Name) ?? new GameObject(field.Name);
                field.SetValue(script, type == typeof(GameObject) ? named : named.GetComponent(type) ?? named.AddComponent(type));
            }
        }
    }
}
