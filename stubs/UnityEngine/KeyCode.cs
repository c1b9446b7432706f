// Stand-in for the Unity engine's KeyCode (see README, "Stand-ins"): Escape is the phone's back key.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }
}
