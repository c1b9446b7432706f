// Stand-in for the Unity Ads SDK's ShowOptions (see README, "Stand-ins").
using System;

namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }
}
