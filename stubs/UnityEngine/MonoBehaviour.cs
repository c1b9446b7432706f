// Stand-in for the Unity engine's MonoBehaviour (see README, "Stand-ins"): EngineLoop calls its
// Start and Update by name.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the routine at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.Resume(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }
}
