// The example: plays the host's part for one script. It builds the script's scene as the engine's
// scene file would, then plays the commands read from standard input through the engine stand-in.
using System;
using System.IO;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 1 || !Scene.Levels.ContainsKey(args[0]))
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- PlayerFire|PlayerFire1|PlayerFire2");
            return 2;
        }
        EngineHost.Start(Scene.Width, Scene.Height, Path.Combine(AppContext.BaseDirectory, "Resources"), Path.GetFullPath("playerprefs.txt"));
        var scene = new Scene(args[0]);
        string line;
        while ((line = Console.ReadLine()) != null && scene.Run(line))
        {
        }
        EngineHost.Stop();
        return 0;
    }
}
