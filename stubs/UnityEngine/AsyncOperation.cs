// Stand-in for the Unity engine's AsyncOperation (see README, "Stand-ins").
namespace UnityEngine
{
    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }
}
