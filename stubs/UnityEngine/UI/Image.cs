// Stand-in for the Unity engine's UI Image (see README, "Stand-ins"): nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
    }
}
