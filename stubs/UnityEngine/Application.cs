// Stand-in for the Unity engine's Application (see README, "Stand-ins"): the game as installed on
// an Android phone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static bool isEditor { get { return false; } }

        public static string loadedLevelName { get; internal set; }

        // Takes effect at the end of the frame, so the code after it still runs.
        public static void LoadLevel(string name)
        {
            EngineLoop.toLoad = name;
        }

        public static AsyncOperation LoadLevelAdditiveAsync(string name)
        {
            AsyncOperation operation = new AsyncOperation();
            EngineLoop.toAdd.Add(new KeyValuePair<string, AsyncOperation>(name, operation));
            return operation;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }
}
