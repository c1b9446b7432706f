// Stand-in for the Unity engine's Debug (see README, "Stand-ins").
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
