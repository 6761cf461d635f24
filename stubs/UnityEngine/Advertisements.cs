// Engine stand-in (not the real engine or its ad service): there is no ad network here. The service
// initialises, but never has an ad ready, and shows nothing.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }
        public static bool isShowing { get { return false; } }
        public static void Initialize(string gameId) { isInitialized = true; }
        public static bool IsReady() { return false; }
        public static void Show(string placementId) { }
    }
}
