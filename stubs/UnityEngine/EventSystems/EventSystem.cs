// Stand-in for the Unity engine's EventSystem (see README, "Stand-ins"): it only gives the
// UnityEngine.EventSystems namespace that GameManager names in a using, since C# has no empty one.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
