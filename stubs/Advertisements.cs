// Stand-in for the Unity Ads service, not the service itself: there is no ad network. An ad is
// ready unless a caller says otherwise, and showing one only counts it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool ready = true;
        public static int shown;

        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            shown++;
        }
    }
}
