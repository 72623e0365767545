// Stand-in for the Mobilecore ad SDK's Android bridge: no ad is served; each call
// logs one line saying what would show.
using UnityEngine;

namespace UnityAndroid
{
    public class MobilecoreAndroid
    {
        public MobilecoreAndroid(string devHash, int logType, GameObject listener, string[] adUnits)
        {
            Debug.Log("Mobilecore: init with ad units " + string.Join(", ", adUnits));
        }

        public void ShowInterstitial()
        {
            Debug.Log("Mobilecore: interstitial shown");
        }
    }
}
