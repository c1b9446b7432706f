// Stand-in for the Chartboost SDK's CBLocation (see README, "Stand-ins").
namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation HomeScreen = new CBLocation();
    }
}
