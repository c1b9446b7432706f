// Stand-in for the Unity Ads SDK's ShowResult (see README, "Stand-ins").
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Finished
    }
}
