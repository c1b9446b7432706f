// Stand-in for the Unity engine's Time (see README, "Stand-ins").
namespace UnityEngine
{
    public static class Time
    {
        // Static, so it survives scene loads.
        public static float timeScale = 1;

        public static float deltaTime { get { return EngineLoop.FrameLength * timeScale; } }
    }
}
