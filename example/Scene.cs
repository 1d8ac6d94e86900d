// One script's scene, built in code as the engine's scene file would give it, and the commands that
// play it frame by frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    /// <summary>
    /// The screen size given to EngineHost.Start; Height is also used by Press to turn a click's
    /// top-left pixel row into the engine's bottom-left mouse y.
    /// </summary>
    public const int Width = 1280, Height = 720;

    // The level each script's scene is loaded as.
    public static readonly Dictionary<string, int> Levels = new Dictionary<string, int> { ["PlayerFire"] = 2, ["PlayerFire1"] = 1, ["PlayerFire2"] = 1 };

    /// <summary>
    /// Each enemy tag gets two targets named with a suffix 1 and 2, such as PatrolEnemy1 and
    /// PatrolEnemy2; the PlayerFire scene leaves out ParachuteEnemy.
    /// </summary>
    static readonly string[] EnemyTags = { "StaticEnemyRifle", "StaticEnemyGun", "PatrolEnemy", "SniperLyingEnemy", "SniperEnemy", "ParachuteEnemy" };
    /// <summary>
    /// One target for each, named after its tag; the PlayerFire2 scene drops wall1, wall2 and
    /// wall3.
    /// </summary>
    static readonly string[] SurfaceTags = { "Metal", "TankBody", "Concrete", "Building", "Dirt", "Health", "wall1", "wall2", "wall3" };
    /// <summary>
    /// Only the PlayerFire1 scene gets these targets.
    /// </summary>
    static readonly string[] RocketTags = { "factory_explode", "car", "car1", "truck", "truck1", "f16first", "f16second", "f16third", "f16fourth", "Untagged" };
    /// <summary>
    /// Every target gets all of these clips, each one second long, so any of these names can be
    /// played on a target.
    /// </summary>
    static readonly string[] DeathClips = { "Daying_on_back", "Daying_on_belt", "MG_Die_on_back", "MG_Die_on_belt", "Daying_lying", "Daying_squat", "Die_knocked_forward", "Die_knocked_backward" };
    /// <summary>
    /// Matched as name prefixes after the build, so any object whose name starts with one of these
    /// is deactivated; level0 is not listed and stays active.
    /// </summary>
    static readonly string[] HiddenAtStart = { "brokenWall", "wall1Effect", "wall2Effect", "wall3Effect", "Destroy_Factory", "largefireins", "destroyed_", "prefebRLPartical", "level1", "level2", "level3", "level4" };

    readonly string scriptName;
    /// <summary>
    /// Counts the targets placed since the last Build, so each new target turns 9 degrees further
    /// round; Build resets it, so a rebuilt scene puts its targets in the same places.
    /// </summary>
    int bearing;

    public MonoBehaviour Script { get; private set; }
    public GameObject Player { get; private set; }

    public Scene(string scriptName)
    {
        this.scriptName = scriptName;
        Build();
    }

    /// <summary>
    /// Runs at start and again whenever the script asks for this scene's own level.
    /// </summary>
    void Build()
    {
        // Output is off during the build so nothing the building passes to EngineHost.Say reaches
        // the console; it is put back at the end.
        var output = EngineHost.Output;
        EngineHost.Output = null;
        // Also clears a pending level request, so Frames does not rebuild twice for one request.
        EngineHost.ClearScene();
        EngineHost.LoadedLevel = Levels[scriptName];
        bearing = 0;
        // The script class is looked up by name in the assembly that holds PlayerProperties.
        var type = typeof(PlayerProperties).Assembly.GetType(scriptName);
        Player = new GameObject("Player") { tag = "MainCamera" };
        // The camera, controller and audio components go on before the fields are filled, so
        // Placeholder can hand the script the player's own components.
        foreach (var component in new[] { typeof(Camera), typeof(CharacterController), typeof(AudioSource), type, typeof(FirstPersonControl), typeof(RadarSystem) })
            Player.AddComponent(component);
        Script = (MonoBehaviour)Player.GetComponent(type);
        var properties = (PlayerProperties)Player.AddComponent(typeof(PlayerProperties));
        // The script's starting SelWeapon decides which gun object is active: 1 the pistol, 2 the
        // machine gun, 3 the rocket launcher.
        int weapon = (int)type.GetField("SelWeapon").GetValue(Script);
        properties.GunTT = Gun("GunTT", weapon == 1, ("TTFire", 0.25f), ("TTReload", 1f));
        properties.GunMachine = Gun("GunMachine", weapon == 2, ("Fire", 0.1f), ("Reload", 2f));
        // The rocket launcher has no clips, so playing any animation on it gives false.
        properties.RL = Gun("RL", weapon == 3);
        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field named Player gets the player's transform; a field whose type Placeholder
            // does not know gives null and keeps its initial value.
            var value = field.Name == "Player" ? Player.transform : Placeholder(field.FieldType, field.Name);
            if (value != null)
                field.SetValue(Script, value);
        }
        foreach (var name in new[] { "rlRocket", "rocket" })
            GameObject.Find(name).AddComponent(typeof(Rigidbody));
        // Placed 100 units ahead of the start along z; a scene with no such object skips it.
        foreach (var name in new[] { "Point", "Pointofheli" })
            GameObject.Find(name)?.transform.position = new Vector3(0, 0, 100);
        GameObject.Find("particlescube")?.transform.position = new Vector3(0, 0, -100);
        // Run after the fields are filled, so a target whose name matches a field's object reuses
        // that object.
        Targets(type);
        foreach (var hidden in EngineHost.Objects.Where(o => HiddenAtStart.Any(o.name.StartsWith)).ToList())
            hidden.SetActive(false);
        EngineHost.Output = output;
    }

    GameObject Gun(string name, bool shown, params (string name, float length)[] clips)
    {
        var gun = new GameObject(name);
        var animation = (Animation)gun.AddComponent(typeof(Animation));
        foreach (var clip in clips)
            animation.AddClip(new AnimationClip { name = clip.name, length = clip.length }, clip.name);
        gun.SetActive(shown);
        return gun;
    }

    // What the inspector would give a public field: an object named after the field.
    object Placeholder(Type type, string name)
    {
        if (type == typeof(GameObject))
            return new GameObject(name);
        if (type == typeof(GameObject[]))
            return Enumerable.Range(0, 5).Select(i => new GameObject(name + i)).ToArray();
        if (type == typeof(Transform))
            return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
            return Player.GetComponent(type) ?? new GameObject(name).AddComponent(type);
        if (type == typeof(Texture))
            return new Texture { name = name, width = 64, height = 64 };
        if (type == typeof(AudioClip))
            return new AudioClip { name = name, length = 1 };
        if (type == typeof(AnimationClip))
            return new AnimationClip { name = name, length = 1 };
        if (type == typeof(GUISkin))
            return new GUISkin { name = name, customStyles = Enumerable.Range(0, 6).Select(i => new GUIStyle()).ToArray() };
        return null;
    }

    // A target for every tag the script's checkHit handles, two for each enemy tag.
    void Targets(Type type)
    {
        bool first = type.Name == "PlayerFire", second = type.Name == "PlayerFire1";
        foreach (var tag in EnemyTags.Where(t => !first || t != "ParachuteEnemy"))
            for (int i = 1; i <= 2; i++)
                Target(tag + i, tag, first ? GameObject.Find("level0") : null);
        foreach (var tag in SurfaceTags.Where(t => type.Name != "PlayerFire2" || !t.StartsWith("wall")))
            Target(tag, tag, null);
        if (first)
            for (int level = 1; level <= 3; level++)
                for (int i = 1; i <= 2; i++)
                    Target("Zombie" + level + "_" + i, "StaticEnemyRifle", GameObject.Find("level" + level));
        if (second)
            foreach (var tag in RocketTags)
                Target(tag, tag, null);
        if (!first)
        {
            // The helicopter names and tags differ between PlayerFire1 and PlayerFire2; a missing
            // Heli_1 or Heli_2 group leaves the helicopter unparented.
            var helicopters = second ? new[] { "Heli_Enemy", "Heli2_Enemy" } : new[] { "heli_enemy123", "heli_enemy456" };
            Target(helicopters[0], helicopters[0], GameObject.Find("Heli_1"));
            Target(helicopters[1], helicopters[1], GameObject.Find("Heli_2"));
        }
    }

    // Each at its own bearing, 20 units from the start; a field's object of the same name is used.
    void Target(string name, string tag, GameObject group)
    {
        var target = GameObject.Find(name) ?? new GameObject(name);
        // The counter goes up before use, so the first target sits at 9 degrees, at about (3.13,
        // 0, 19.75).
        double angle = ++bearing * 9 * Math.PI / 180;
        target.tag = tag;
        target.transform.position = new Vector3((float)(20 * Math.Sin(angle)), 0, (float)(20 * Math.Cos(angle)));
        target.transform.parent = group?.transform;
        target.AddComponent(typeof(CapsuleCollider));
        target.AddComponent(typeof(Rigidbody));
        var animation = (Animation)target.AddComponent(typeof(Animation));
        foreach (var clip in DeathClips)
            animation.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
    }

    // Plays one command; false once the script asks for a level that is not this scene's.
    public bool Run(string line)
    {
        // Blank lines and lines starting with # do nothing.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return true;
        try
        {
            switch (words[0])
            {
                case "frames":
                    return Frames(int.Parse(words[1]));
                case "wait":
                    // Seconds become frames at the fixed Step, whatever Time.timeScale is. For
                    // example, wait 0.5 runs 25 frames even while the game is paused.
                    return Frames((int)Math.Round(Number(words[1]) / EngineHost.Step));
                case "key":
                    // An unknown key name throws ArgumentException, which is reported below. The
                    // key stays held for the given number of frames, 1 by default, so GetKeyDown
                    // is true only in the first of them.
                    var key = Enum.Parse<KeyCode>(words[1]);
                    EngineHost.KeysHeld.Add(key);
                    bool going = Frames(words.Length > 2 ? int.Parse(words[2]) : 1);
                    EngineHost.KeysHeld.Remove(key);
                    return going;
                case "click":
                    // One frame with the button down, then one with it up, so the release is seen.
                    return Press(words, 1) && Frames(1);
                case "hold":
                    // hold x y n keeps the button down for n frames.
                    return Press(words, int.Parse(words[3]));
                case "aim":
                    var target = GameObject.Find(words[1]);
                    if (target == null)
                        return Report("no object named " + words[1]);
                    // Only turns the player to face the target's position; the player does not
                    // move.
                    Player.transform.rotation = Quaternion.LookRotation(target.transform.position - Player.transform.position);
                    return true;
                case "move":
                    Player.transform.position = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
                    return true;
                case "send":
                    // Only a public instance method with no parameters is found. An exception it
                    // throws arrives wrapped and is reported by the second catch.
                    var method = Script.GetType().GetMethod(words[1], Type.EmptyTypes);
                    if (method == null)
                        return Report("no method named " + words[1]);
                    method.Invoke(Script, null);
                    return true;
                case "hud":
                    EngineHost.Hud.ForEach(Console.WriteLine);
                    return true;
                default:
                    return Report("unknown command: " + line);
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            return Report("cannot read: " + line);
        }
        catch (TargetInvocationException e)
        {
            return Report("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }

    /// <summary>
    /// Invariant culture, so 0.5 parses the same on any locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>
    /// Always true, so a message never ends the play; Frames negates it to end the play.
    /// </summary>
    static bool Report(string message)
    {
        Console.WriteLine(message);
        return true;
    }

    // The left button held at pixel x, y (origin top-left, as on a screenshot), then let go.
    bool Press(string[] words, int frames)
    {
        // Rows count from the top: on the 720-pixel screen, row 20 becomes mouse y 700.
        EngineHost.MousePosition = new Vector3(Number(words[1]), Height - Number(words[2]), 0);
        EngineHost.MouseHeld = true;
        bool going = Frames(frames);
        EngineHost.MouseHeld = false;
        return going;
    }

    // A level request after a frame: this scene's own level is built afresh; any other ends the play.
    bool Frames(int count)
    {
        // A count of zero or less plays no frames and gives true. After a rebuild, the frames
        // still to come play on the new scene.
        for (int i = 0; i < count; i++)
        {
            EngineHost.Frame();
            if (EngineHost.LevelRequested is int level)
            {
                // Returning false makes Program stop reading commands and stop the host.
                if (level != Levels[scriptName])
                    return !Report("level " + level + " is not part of this project: the play ends");
                Build();
            }
        }
        return true;
    }
}
