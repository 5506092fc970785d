// Stand-in for the Unity engine: only the members MP3Finder calls, so it builds and runs outside Unity.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        // Unity's log, not the program's output: written to standard error.
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application
    {
        // Read from the PERSISTENT_DATA_PATH setting, e.g. "<root>/Android/data/<app>/files".
        public static string persistentDataPath
        {
            get { return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH"); }
        }
    }
}
