// Stand-in for the Unity engine's Canvas (see README, "Stand-ins"): nothing is drawn.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
