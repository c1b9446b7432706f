// Stand-in for the Unity engine's Quaternion (see README, "Stand-ins"): a rotation that is only
// copied from one transform to another.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;
    }
}
