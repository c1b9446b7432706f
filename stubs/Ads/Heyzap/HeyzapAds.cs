// Stand-in for the Heyzap SDK (see README, "Stand-ins"): no ad is served.
namespace Heyzap
{
    public class HeyzapAds
    {
        public static void Start(string publisherId, int options)
        {
        }
    }
}
