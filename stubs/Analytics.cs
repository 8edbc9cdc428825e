// Stand-in of the Google Analytics plug-in (SA.Analytics.Google): records that tracking started.
namespace SA.Analytics.Google
{
    public static class Manager
    {
        public static bool tracking;
        public static void StartTracking() => tracking = true;
    }
}
