/*
 * Starts the game from a scene chosen by the first argument, as a build-list index or else a scene
 * name, runs one frame, then carries out standard-input lines until input ends. Do splits each
 * line into words and acts on the first one. Tap, hit, kill and hurt hand their action to
 * Engine.Frame as the input step, so it runs after Start and before Update. Touches and held
 * buttons sit in CF2Input's shared collections and stay in effect on later frames until they are
 * replaced or released.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: loads a scene of the build list, runs its frames and turns a player's
/// typed commands, one a line, into taps, touches, hits and waits.
/// </summary>
public static class Host
{
    public const float FrameTime = 1f / 60;

    public static void Main(string[] args)
    {
        Scenes.Register();
        int scene = 0;
        // An argument that is not an integer is looked up by scene name, and that index replaces
        // the value TryParse left behind.
        if (args.Length > 0 && !int.TryParse(args[0], out scene))
            scene = Engine.SceneIndex(args[0]);
        Engine.LoadScene(scene);
        // This frame runs Start on the new scene's scripts before the first command arrives.
        Engine.Frame(FrameTime);
        string line;
        while ((line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>Carries out one command; every action is delivered within one frame.</summary>
    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        switch (words[0])
        {
            case "wait":
                // Seconds times 60, rounded to whole frames: wait 0.5 runs 30 frames, and zero or
                // a negative value runs none.
                for (int frames = (int)Math.Round(Number(words[1]) * 60); frames > 0; frames--)
                    Engine.Frame(FrameTime);
                break;
            case "tap":
                // The target is written Class.Method, and each later word is parsed as an integer
                // argument, so tap A.B 3 calls B(3).
                Tap(words[1].Split('.'), words.Skip(2).Select(w => (object)int.Parse(w)).ToArray());
                break;
            case "touch":
                // Clearing first means scripts see exactly one touch, and it stays listed on later
                // frames until the next touch command.
                CF2Input.touches.Clear();
                CF2Input.touches.Add(new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(Number(words[2]), Number(words[3])) });
                Engine.Frame(FrameTime);
                break;
            case "press":
                // Held buttons form a set, so pressing twice holds once, and the button stays held
                // until release; press Fire1 drives FireBulley's fire flag.
                CF2Input.buttonsHeld.Add(words[1]);
                Engine.Frame(FrameTime);
                break;
            case "release":
                CF2Input.buttonsHeld.Remove(words[1]);
                Engine.Frame(FrameTime);
                break;
            case "hit":
                Engine.Frame(FrameTime, () => Hit(words[1]));
                break;
            case "kill":
                Engine.Frame(FrameTime, Kill);
                break;
            case "hurt":
                Engine.Frame(FrameTime, () => Find<FPSPlayer>().hitPoints -= Number(words[1]));
                break;
            case "show":
                Show(words.Length > 1 ? words[1] : "");
                break;
            case "prefs":
                if (File.Exists(PlayerPrefs.FilePath))
                    Console.Write(File.ReadAllText(PlayerPrefs.FilePath));
                break;
            default:
                Console.Error.WriteLine("unknown command: " + line);
                break;
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>The first script of that type in the loaded scene, active or not.</summary>
    public static T Find<T>()
    {
        // Scans objects in creation order, inactive ones included, and gives null when none has
        // the component.
        return Engine.Objects.SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
    }

    // What a button does: calls a public method of the scene's script of that class.
    static void Tap(string[] target, object[] args)
    {
        // The class is matched by short type name on the first such script in object order, and
        // GetMethod finds only public methods.
        var script = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(s => s.GetType().Name == target[0]);
        var method = script == null || target.Length < 2 ? null : script.GetType().GetMethod(target[1]);
        // A bare class with no method part counts as not found and runs no frame;
        // DoNotWrapExceptions lets a called method's exception surface unwrapped.
        if (method == null)
            Console.Error.WriteLine("no " + string.Join(".", target) + " in this scene");
        else
            Engine.Frame(FrameTime, () => method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null));
    }

    static void Hit(string tag)
    {
        var shot = new GameObject(tag);
        shot.tag = tag;
        Find<OnCollisionCheck>().gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = shot });
        // A zero-delay Destroy is carried out in this same frame's Destroy pass, which follows the
        // input step.
        UnityEngine.Object.Destroy(shot);
    }

    // The first soldier of the level's enemy group not yet dead dies.
    static void Kill()
    {
        // Only active objects count, so with several level groups the first active one in creation
        // order is chosen.
        var enemies = GameObject.FindGameObjectWithTag("Enemy");
        var soldier = enemies == null ? null : Enumerable.Range(0, enemies.transform.childCount)
            .Select(i => enemies.transform.GetChild(i).GetComponent<CharacterDamage>()).FirstOrDefault(s => !s.dead);
        if (soldier != null)
            soldier.Die();
    }

    static void Show(string word)
    {
        var skybox = RenderSettings.skybox == null ? "default" : RenderSettings.skybox.name;
        Console.WriteLine("scene " + Application.loadedLevel + " " + Engine.SceneName(Application.loadedLevel) + ", timeScale " + Time.timeScale
            + ", volume " + AudioListener.volume + ", skybox " + skybox);
        foreach (var shown in Engine.Objects)
        {
            var path = shown.name;
            for (var parent = shown.transform.parent; parent != null; parent = parent.parent)
                path = parent.gameObject.name + "/" + path;
            // Substring match on the full path: show Level1 also lists Level10 to Level14 and
            // their children.
            if (!path.Contains(word))
                continue;
            var line = path + (shown.activeInHierarchy ? " active" : " inactive");
            foreach (var part in shown.GetComponents<Component>())
            {
                if (part is Text text)
                    line += " text \"" + text.text.Replace("\n", "\\n") + "\"";
                if (part is Slider slider)
                    line += " value " + slider.value + "/" + slider.maxValue;
                if (part is Button button)
                    line += " interactable " + button.interactable + " enabled " + button.enabled;
                if (part is Image image)
                    line += " sprite " + (image.sprite == null ? "none" : image.sprite.name);
            }
            var at = shown.transform.position;
            if (at.x != 0 || at.y != 0 || at.z != 0)
                line += " position " + at;
            var angles = shown.transform.eulerAngles;
            if (angles.x != 0 || angles.y != 0 || angles.z != 0)
                line += " angles " + angles;
            Console.WriteLine(line);
        }
    }
}
