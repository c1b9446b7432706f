// Stand-in for the Unity engine's UI Text (see README, "Stand-ins"): nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
