/*
 * Runs a vehicle selection menu. Horizontal swipes swap animator controllers on the three children
 * of the VehiclePanel object, and LoadGame opens a scene chosen by the third child's name and the
 * saved "BScore" value. Update follows each touch from press to release and counts consecutive
 * swipes in one direction; three in a row show a MobilecoreAndroid interstitial and clear both
 * counts. Start caches the children's animators and sets up the StartApp banner.
 */
using UnityEngine;
using StartApp;
using UnityAndroid;
public class SwipeSimpleCS : MonoBehaviour
{
    /// <summary>
    /// Touch start and latest position in screen pixels. Only their x difference decides a swipe.
    /// </summary>
    Vector2 firstPress;
    Vector2 lastPress;
    Animator animator;
    Animator animator2;
    Animator animator3;
    Transform firstChild;
    Transform secondChild;
    Transform thirdChild;

    public GameObject helptext1;
    public GameObject helptext2;
    /// <summary>
    /// Count consecutive swipes in one direction. A swipe the other way zeroes the opposite count,
    /// so alternating swipes never reach 3.
    /// </summary>
    int rightSwipes;
    int leftSwipes;
    
    MobilecoreAndroid mMobilecoreAndroid;

    void Start()
    {
        firstChild = GameObject.Find("VehiclePanel").transform.GetChild(0);
        secondChild = GameObject.Find("VehiclePanel").transform.GetChild(1);
        thirdChild = GameObject.Find("VehiclePanel").transform.GetChild(2);
        animator = firstChild.GetComponent<Animator>();
        animator2 = secondChild.GetComponent<Animator>();
        animator3 = thirdChild.GetComponent<Animator>();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartApp.StartAppWrapper.addBanner(StartAppWrapper.BannerType.THREED, StartAppWrapper.BannerPosition.BOTTOM);
        StartApp.StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);
        mMobilecoreAndroid = new MobilecoreAndroid("YOUR_MOBILECORE_DEV_HASH", 1, gameObject, new string[]{ "ad_unit_interstitial","ad_unit_stickeez"});
    
    }

    void Update()
    {


        foreach (Touch touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began)
            {
                firstPress = touch.position;
                lastPress = touch.position;
            }
            if (touch.phase == TouchPhase.Moved)
            {
                lastPress = touch.position;
            }
            if (touch.phase == TouchPhase.Ended)
            {
                // A start x minus end x above 80 means the finger moved left, and that calls
                // rightSwipe; e.g. 500 to 400 gives 100. A move of 80 pixels or less either way
                // counts as no swipe.
                if (firstPress.x - lastPress.x > 80)
                {
                    rightSwipe();
                    rightSwipes++;
                    leftSwipes = 0;
                }

                else if (firstPress.x - lastPress.x < -80)
                {
                    leftSwipe();
                    leftSwipes++;
                    rightSwipes = 0;
                }
            }
        }
        // Checked every frame, so the interstitial shows on the frame the third matching swipe
        // ends. Both counts are reset before the log, so it prints zeros.
        if (leftSwipes >= 3 || rightSwipes>=3)
        {
            mMobilecoreAndroid.ShowInterstitial();
            rightSwipes  =0; leftSwipes=0;
            Debug.Log("counter"+rightSwipes+"aa"+leftSwipes);
        }
    }

    /// <summary>
    /// Children are fetched again by index on each call. Resources.Load returns null for a missing
    /// asset, which leaves that child with no controller. The enabled flags go to the Animators
    /// cached in Start.
    /// </summary>
    public void leftSwipe(){
        firstChild = GameObject.Find("VehiclePanel").transform.GetChild(0);
        secondChild = GameObject.Find("VehiclePanel").transform.GetChild(1);
        thirdChild = GameObject.Find("VehiclePanel").transform.GetChild(2);
        firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button2") as RuntimeAnimatorController;
        secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button1") as RuntimeAnimatorController;
        thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button") as RuntimeAnimatorController;
        animator.enabled = true;
        animator2.enabled = true;
        animator3.enabled = true;
    }
    public void rightSwipe(){
        firstChild = GameObject.Find("VehiclePanel").transform.GetChild(0);
        secondChild = GameObject.Find("VehiclePanel").transform.GetChild(1);
        thirdChild = GameObject.Find("VehiclePanel").transform.GetChild(2);
        firstChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button5") as RuntimeAnimatorController;
        secondChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button4") as RuntimeAnimatorController;
        thirdChild.GetComponent<Animator>().runtimeAnimatorController = Resources.Load("Button3") as RuntimeAnimatorController;
        animator.enabled = true;
        animator2.enabled = true;
        animator3.enabled = true;
    }
    public void LoadGame()
    {
        thirdChild = GameObject.Find("VehiclePanel").transform.GetChild(2);
        // Only the third child's name matters. Red always loads scene 3. Blue needs BScore above
        // 200 for scene 4, and yellow needs above 500 for scene 5. GetFloat gives 0 for a key that
        // was never saved.
        if (thirdChild.name == "CARRED")
        {
            StartAppWrapper.showAd();
            StartAppWrapper.loadAd();
            LoadingScreen46.show();
            Application.LoadLevel(3);
        }
        else if (thirdChild.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore") > 200)
        {
            StartAppWrapper.showAd();
            StartAppWrapper.loadAd();
            LoadingScreen46.show();
            Application.LoadLevel(4);
        }
        else if (thirdChild.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore") > 500)
        {
            StartAppWrapper.showAd();
            StartAppWrapper.loadAd();
            LoadingScreen46.show();
            Application.LoadLevel(5);
        }
        else if (thirdChild.name == "CARBLUE" && PlayerPrefs.GetFloat("BScore") < 200)
        {
            // Shows the blue hint and hides the yellow one, so only one message is visible.
            helptext1.SetActive(true);
            helptext2.SetActive(false);


        }

        else if (thirdChild.name == "CARYELLOW" && PlayerPrefs.GetFloat("BScore") < 500)
        {
            helptext2.SetActive(true);
            helptext1.SetActive(false);
        }
    }
}
