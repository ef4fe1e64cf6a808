// Stand-in for the Unity player: `UnityPlayer SCENE_FILE` plays a scene script.
using System;

namespace UnityPlayer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: UnityPlayer SCENE_FILE");
                return 2;
            }
            try
            {
                SceneScript.Run(args[0]);
                return 0;
            }
            catch (SceneScriptException e)
            {
                Console.Out.Flush();
                Console.Error.WriteLine($"{e.File ?? args[0]}:{e.Line}: {e.Message}");
                return 1;
            }
        }
    }
}
