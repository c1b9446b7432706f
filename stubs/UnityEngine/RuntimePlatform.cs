// Stand-in for the Unity engine's RuntimePlatform (see README, "Stand-ins").
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android
    }
}
