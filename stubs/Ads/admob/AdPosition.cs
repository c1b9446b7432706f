// Stand-in for the AdMob plug-in's AdPosition (see README, "Stand-ins").
namespace admob
{
    public class AdPosition
    {
        public const int TOP_CENTER = 1;
    }
}
