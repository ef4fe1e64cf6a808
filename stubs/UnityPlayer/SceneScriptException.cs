// Stand-in for the Unity player: the error a scene script stops with (file, 1-based line, message).
using System;

namespace UnityPlayer
{
    public class SceneScriptException : Exception
    {
        public SceneScriptException(string message) : base(message)
        {
        }

        public SceneScriptException(string file, int line, string message, Exception inner = null) : base(message, inner)
        {
            File = file;
            Line = line;
        }

        // The script file, or null for text run with SceneScript.RunText.
        public string File { get; }

        // 1-based line of the command that failed; 0 before a line is known.
        public int Line { get; }
    }
}
