using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in static fields, and so do the scripts: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public const string Pistol = "click 100 230", Rockets = "click 100 340", Gun = "click 100 450", Pause = "click 60 60";

    // A fresh engine and scene for the script, with its own prefs file and the scripts' static flags reset.
    public static Scene Start(string script)
    {
        PlayerFire.isPause = PlayerFire1.isPause = PlayerFire2.isPause = false;
        MIniTanksBulletCollision.isDrawBloodTexture = SniperEnemyAI.enemiesStop = false;
        EngineHost.Output = null;
        EngineHost.Start(Scene.Width, Scene.Height, Path.Combine(AppContext.BaseDirectory, "Resources"),
            Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt"));
        UnityEngine.Random.InitState(1);
        return new Scene(script);
    }

    // False once the play has ended on a level that is not the scene's own.
    public static bool Commands(this Scene scene, params string[] commands) => commands.All(scene.Run);

    // Aims at target and fires, one round a shot, waiting out the gun's fire clip after each.
    public static void Shoot(this Scene scene, string target, int shots = 1)
    {
        scene.Run("aim " + target);
        for (int i = 0; i < shots; i++)
            scene.Commands("key Z 1", "frames 13");
    }

    public static T Field<T>(this Scene scene, string name) => (T)scene.Script.GetType().GetField(name).GetValue(scene.Script);

    public static bool Said(string line) => EngineHost.Lines.Contains(line);

    public static bool Drew(string item) => EngineHost.Hud.Any(h => h.StartsWith(item));

    public static float Width(string texture) => float.Parse(EngineHost.Hud.Last(h => h.StartsWith("texture " + texture + " ")).Split(", ")[2]);

    public static GameObject Object(string name) => EngineHost.Objects.First(o => o.name == name);
}
