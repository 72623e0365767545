/*
 * Runs the game through the console host and checks three things: the lines its stubs write, the
 * scene objects and Host.Command's replies. The constructor sends all console output to a
 * StringWriter and restarts at the splash. Each test therefore starts on level 1, as the first
 * test asserts, with the splash's log already captured. Engine and host state are static and
 * shared, so tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Also collects Debug.Log output, since the stub's Log writes to the console.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        Console.SetOut(log);
        Host.Begin(new[] { "CARYELLOW", "CARBLUE", "CARRED" });
    }

    static Animator[] Animators()
    {
        // Works only while level 1 is loaded; child i is the car at index i of the order given to
        // Begin.
        Transform panel = GameObject.Find("VehiclePanel").transform;
        return new[] { 0, 1, 2 }.Select(i => panel.GetChild(i).GetComponent<Animator>()).ToArray();
    }

    static string[] Controllers()
    {
        return Animators().Select(a => a.runtimeAnimatorController?.name).ToArray();
    }

    int Count(string line)
    {
        // Splitting on the line gives one piece more than it appears, so two matches give three
        // pieces and a count of 2.
        return log.ToString().Split(line).Length - 1;
    }

    [Fact]
    public void SplashShowsTheStartAppSplashThenLoadsThePanel()
    {
        Assert.StartsWith("StartApp: init" + Environment.NewLine + "StartApp: splash \"Bike Racing Game 2016\", theme OCEAN, logo ICON, LANDSCAPE", log.ToString());
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(GameObject.Find("VehiclePanel"));
    }

    [Fact]
    public void SwipesOver80PixelsSetThePanelsAnimators()
    {
        Assert.Contains("StartApp: THREED banner at the BOTTOM" + Environment.NewLine + "StartApp: no banner at the TOP", log.ToString());
        Assert.Contains("Mobilecore: init with ad units ad_unit_interstitial, ad_unit_stickeez", log.ToString());

        // The test expects an 80-pixel swipe to change nothing, and a 120-pixel one in either
        // direction to set controllers and enable every animator.
        Host.Command("swipe 80");
        Assert.Equal(new string[] { null, null, null }, Controllers());
        Assert.All(Animators(), a => Assert.False(a.enabled));

        Host.Command("swipe -120");
        Assert.Equal(new[] { "Button5", "Button4", "Button3" }, Controllers());
        Assert.All(Animators(), a => Assert.True(a.enabled));

        Host.Command("swipe 120");
        Assert.Equal(new[] { "Button2", "Button1", "Button" }, Controllers());
    }

    [Fact]
    public void ThirdSwipeInARowShowsAnInterstitial()
    {
        Host.Command("swipe -120");
        Host.Command("swipe -120");
        Assert.Equal(0, Count("Mobilecore: interstitial shown"));
        Host.Command("swipe -120");
        // Expects an interstitial on each third same-direction swipe in a row: swipes four and
        // five go left and six to eight go right, so only the eighth shows the second one.
        Assert.Equal(1, Count("Mobilecore: interstitial shown"));

        Host.Command("swipe -120");
        Host.Command("swipe -120");
        Host.Command("swipe 120");
        Host.Command("swipe 120");
        Assert.Equal(1, Count("Mobilecore: interstitial shown"));
        Host.Command("swipe 120");
        Assert.Equal(2, Count("Mobilecore: interstitial shown"));
    }

    [Fact]
    public void PlayStartsTheRedCarsLevelAfterAnAd()
    {
        Assert.Equal("level 3", Host.Command("press"));
        // Expects the ad to be shown before the next one is loaded.
        Assert.Contains("StartApp: ad shown" + Environment.NewLine + "StartApp: ad loaded", log.ToString());
        Assert.NotNull(GameObject.Find("Player"));
    }

    [Fact]
    public void LockedCarsShowTheirHelpTextUntilTheirScore()
    {
        Host.Begin(new[] { "CARRED", "CARYELLOW", "CARBLUE" });
        SwipeSimpleCS panel = Object.FindObjectOfType<SwipeSimpleCS>();
        panel.helptext2.SetActive(true);
        // Begin does not reset PlayerPrefs, so BScore is still 300 from here when the second order
        // is pressed.
        Host.Command("bscore 100");
        Assert.Equal("level 1", Host.Command("press"));
        Assert.True(panel.helptext1.activeSelf);
        Assert.False(panel.helptext2.activeSelf);
        Host.Command("bscore 300");
        Assert.Equal("level 4", Host.Command("press"));

        Host.Begin(new[] { "CARRED", "CARBLUE", "CARYELLOW" });
        panel = Object.FindObjectOfType<SwipeSimpleCS>();
        panel.helptext1.SetActive(true);
        Assert.Equal("level 1", Host.Command("press"));
        Assert.True(panel.helptext2.activeSelf);
        Assert.False(panel.helptext1.activeSelf);
        Host.Command("bscore 600");
        Assert.Equal("level 5", Host.Command("press"));
    }

    [Fact]
    public void AiCarDrivesTurnsItsWheelsAndBrakesForWhatIsAhead()
    {
        Host.Command("press");
        Host.Command("drive 1");
        GameObject[] wave = Object.FindObjectOfType<AllVehiclesSr>().vehicle1;
        CarControllerScript car = wave[0].GetComponent<CarControllerScript>();
        WheelCollider[] wheels = { car.wheelFL, car.wheelFR, car.wheelRL, car.wheelRR };
        // There is no physics, so rpm is set by hand; the other car is put 5 units ahead, since
        // cars face -z.
        car.wheelRL.rpm = 1;
        wave[1].transform.position = wave[0].transform.position + new Vector3(0, 0, -5);
        Host.Command("drive 1");
        // The expected torque is 50 × 20 = 1000 on every wheel.
        Assert.All(wheels, w => Assert.Equal(car.maxtorque * 20, w.motorTorque));
        Assert.Equal(0, car.wheelFL.steerAngle + car.wheelFR.steerAngle);
        // rpm 1 over one frame is 1/60 × 360 × 0.02 = 0.12 degrees about x, a quaternion x near
        // 0.00105; the front-left wheel, at rpm 0, does not turn.
        Assert.Equal(Quaternion.Euler(1f / 60 * 360 * Time.deltaTime, 0, 0).x, car.wheelRLtransform.rotation.x, 5);
        Assert.Equal(0, car.wheelFLtransform.rotation.x);
        // Speed from rpm 1 and radius 0.35: 2 × 22/7 × 0.35 × 60 / 1000 = 0.132.
        Assert.Equal(2 * (22f / 7f) * car.wheelRL.radius * 60 / 1000, car.Speed, 4);
        Assert.All(wheels, w => Assert.Equal(10, w.brakeTorque));

        // A car 12 units ahead is expected to release the brakes; one 5 ahead and 2 to the side
        // brakes again.
        wave[1].transform.position = wave[0].transform.position + new Vector3(0, 0, -12);
        Host.Command("drive 1");
        Assert.All(wheels, w => Assert.Equal(0, w.brakeTorque));

        wave[1].transform.position = wave[0].transform.position + car.transform.forward * 5 + car.transform.right * 2;
        Host.Command("drive 1");
        Assert.All(wheels, w => Assert.Equal(10, w.brakeTorque));
    }

    [Fact]
    public void TrafficComesInWavesAheadOfThePlayer()
    {
        Host.Command("press");
        Assert.Contains("10 AI cars active", Host.Command("drive 1"));
        AllVehiclesSr vehicles = Object.FindObjectOfType<AllVehiclesSr>();
        Transform player = GameObject.Find("Player").transform;
        Transform last = vehicles.vehicle1[9].transform;
        // The tenth car of the first wave is expected at x 45, 560 units ahead of the player
        // toward -z, and facing -z.
        Assert.Equal(new[] { 45f, player.position.z - 560 }, new[] { last.position.x, last.position.z });
        Assert.Equal(-1, last.forward.z, 4);

        // These are the counts expected after the player has covered 601, 1201 and 2001 units.
        Assert.Contains("22 AI cars active", Host.Command("drive 600"));
        Assert.Contains("36 AI cars active", Host.Command("drive 600"));
        Assert.Contains("10 AI cars active", Host.Command("drive 800"));

        Transform fallen = vehicles.vehicle1[0].transform;
        // A car dropped to y -1 is expected to go back to x 50, 20 units behind the player, and be
        // hidden.
        fallen.position = new Vector3(55, -1, fallen.position.z);
        Host.Command("drive 1");
        Assert.Equal(new[] { 50f, player.position.z + 20 }, new[] { fallen.position.x, fallen.position.z });
        Assert.False(fallen.gameObject.activeSelf);
    }

    [Fact]
    public void RoadPiecesMoveOnAheadOfThePlayer()
    {
        Host.Command("press");
        trackbuild track = Object.FindObjectOfType<trackbuild>();
        track.trackObj2.position = new Vector3(0, 0, 500);
        // An AI car's collider entering a road is expected to hide the other road.
        track.gameObject.SendMessage("OnTriggerEnter", Object.FindObjectOfType<AllVehiclesSr>().vehicle1[0].GetComponent<Collider>());
        Assert.False(track.trackObj2.gameObject.activeSelf);

        // Ten steps take the player from z 10 to z 0, and it is inside Road1 from step seven; that
        // is expected to bring Road2 back at z -1610. The next 1610 steps reach Road2, after which
        // Road1 is expected at -3220.
        Assert.EndsWith("track1 z 0, track2 z -1610", Host.Command("drive 10"));
        Assert.True(track.trackObj2.gameObject.activeSelf);
        Assert.EndsWith("track1 z -3220, track2 z -1610", Host.Command("drive 1610"));
    }
}
