/*
 * On scene awake, initializes StartAppWrapper, shows its landscape splash with the ocean theme,
 * then loads the scene at build index 1.
 */
using UnityEngine;
using StartApp;
public class SplashAdsSr : MonoBehaviour
{
    void Awake()
    {
        StartAppWrapper.init();
        var cfg = new StartAppWrapper.SplashConfig();
        StartAppWrapper.showSplash(cfg.setTheme(StartAppWrapper.SplashConfig.Theme.OCEAN).setAppName("Bike Racing Game 2016").setLogo("ICON").setOrientation(StartAppWrapper.SplashConfig.Orientation.LANDSCAPE));
        Application.LoadLevel(1);
    }

    void Start()
    {

    }
    void Update()
    {

    }
}
