// Stand-in for the Unity engine's Behaviour (see README, "Stand-ins").
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
