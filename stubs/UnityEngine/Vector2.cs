// Stand-in for the Unity engine's Vector2 (see README, "Stand-ins").
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
    }
}
