// Stand-in for the StartApp ad SDK's Unity wrapper: no ad is served; each call
// logs one line saying what would show.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum BannerType
        {
            THREED
        }

        public enum BannerPosition
        {
            BOTTOM,
            TOP
        }

        public class SplashConfig
        {
            public enum Theme
            {
                OCEAN
            }

            public enum Orientation
            {
                LANDSCAPE
            }

            public Theme theme;
            public string appName;
            public string logo;
            public Orientation orientation;

            public SplashConfig setTheme(Theme value)
            {
                theme = value;
                return this;
            }

            public SplashConfig setAppName(string value)
            {
                appName = value;
                return this;
            }

            public SplashConfig setLogo(string value)
            {
                logo = value;
                return this;
            }

            public SplashConfig setOrientation(Orientation value)
            {
                orientation = value;
                return this;
            }
        }

        public static void init()
        {
            Debug.Log("StartApp: init");
        }

        public static void showSplash(SplashConfig config)
        {
            Debug.Log("StartApp: splash \"" + config.appName + "\", theme " + config.theme + ", logo " + config.logo + ", " + config.orientation);
        }

        public static void loadAd()
        {
            Debug.Log("StartApp: ad loaded");
        }

        public static void showAd()
        {
            Debug.Log("StartApp: ad shown");
        }

        public static void addBanner(BannerType type, BannerPosition position)
        {
            Debug.Log("StartApp: " + type + " banner at the " + position);
        }

        /// <summary>
        /// Removes nothing, unlike the SDK's call, which takes down the banner at that position; it
        /// only logs a line.
        /// </summary>
        public static void removeBanner(BannerPosition position)
        {
            Debug.Log("StartApp: no banner at the " + position);
        }
    }
}
