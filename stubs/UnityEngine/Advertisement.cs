// Stand-in of the Unity Ads service: there is no ad network here, so it counts the videos that it is asked to show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static int shownCount { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Debug.Log("Unity Ads video shown");
            shownCount++;
        }
    }
}
