// Stand-in for the AdMob plug-in's AdSize (see README, "Stand-ins").
namespace admob
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}
