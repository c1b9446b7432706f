// Stand-in for the Unity engine's Mathf (see README, "Stand-ins").
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }
}
