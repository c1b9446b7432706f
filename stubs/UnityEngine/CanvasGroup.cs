// Stand-in for the Unity engine's CanvasGroup (see README, "Stand-ins").
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }
}
