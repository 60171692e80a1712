// Stand-in for the Unity Ads plug-in, which is not part of this project: no ad service is reached;
// each call is logged, and an ad is ready once the plug-in is initialized.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool isInitialized;

        public static void Initialize(string _appId)
        {
            Debug.Log("Advertisement: Initialize " + _appId);
            isInitialized = true;
        }

        public static bool isReady()
        {
            return isInitialized;
        }

        public static void Show()
        {
            Debug.Log("Advertisement: Show");
        }
    }
}
