// The console host: does the Unity engine's part for the game's scripts. It builds each
// level's scene in code, sends Awake, Start and the frame messages, and turns typed lines
// into touches, the Play button and the player's drive along the road.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
    /// <summary>
    /// Names of the level-1 panel's children, in child order; Main keeps these unless it is given
    /// exactly three arguments.
    /// </summary>
    static string[] cars = { "CARYELLOW", "CARBLUE", "CARRED" };
    /// <summary>
    /// The level whose scene was built last; Begin sets it to -1 so Load rebuilds level 0 even
    /// though loadedLevel is already 0.
    /// </summary>
    static int built;
    /// <summary>
    /// Set only by levels 3 to 5; while it is null, drive moves nothing, checks no roads and
    /// reports just the level.
    /// </summary>
    static GameObject player;
    static GameObject[] roads;
    /// <summary>
    /// Roads the player overlapped in the last frame, so OnTriggerEnter goes out once per entry
    /// instead of on every overlapping frame.
    /// </summary>
    static HashSet<GameObject> entered = new HashSet<GameObject>();

    public static void Main(string[] args)
    {
        Begin(args.Length == 3 ? args : cars);
        Console.WriteLine("level " + Application.loadedLevel);
        string line;
        // Runs until input ends; each line gives one reply line.
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Command(line));
        }
    }

    // Starts from the splash, level 0, with the car panel's children in this order.
    public static void Begin(string[] carOrder)
    {
        cars = carOrder;
        // Every frame counts as 0.02 seconds; nothing else changes it.
        Time.deltaTime = 0.02f;
        Application.LoadLevel(0);
        built = -1;
        // Builds level 0 and then, through Load's loop, any level that its Awake or Start asks
        // for.
        Load();
    }

    public static string Command(string line)
    {
        // Runs of spaces are dropped, so "swipe   80" works; a blank line has no words and falls
        // through to unknown command.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        int n = 0;
        // True only for exactly two words with an integer second word, so "swipe 80 fast" or
        // "drive x" is an unknown command.
        bool number = words.Length == 2 && int.TryParse(words[1], out n);
        if (command == "swipe" && number)
        {
            // A horizontal swipe over three frames: Began at x 400, then Moved and Ended at 400 +
            // n, so "swipe -120" ends at x 280.
            Frame(new Touch { phase = TouchPhase.Began, position = new Vector2(400, 200) });
            Frame(new Touch { phase = TouchPhase.Moved, position = new Vector2(400 + n, 200) });
            Frame(new Touch { phase = TouchPhase.Ended, position = new Vector2(400 + n, 200) });
        }
        else if (command == "press" && words.Length == 1)
        {
            // Where no active SwipeSimpleCS exists, as outside level 1, press only runs Load.
            Object.FindObjectOfType<SwipeSimpleCS>()?.LoadGame();
            // Builds any level the call asked for right away rather than at the next frame, so the
            // reply already names it.
            Load();
        }
        else if (command == "bscore" && number)
        {
            // Only writes the in-memory pref as a float; no frame runs.
            PlayerPrefs.SetFloat("BScore", n);
        }
        else if (command == "drive" && number)
        {
            // Moves one unit toward -z per frame; an n of zero or less runs no frame.
            for (int i = 0; i < n; i++)
            {
                if (player != null)
                {
                    player.transform.position += new Vector3(0, 0, -1);
                }
                Frame();
            }
            if (player != null)
            {
                // Counts only active objects tagged AI, so cars of a wave that are still inactive
                // are not included.
                return "level " + Application.loadedLevel + ": player z " + player.transform.position.z + ", " + GameObject.FindGameObjectsWithTag("AI").Length
                    + " AI cars active, track1 z " + roads[0].transform.position.z + ", track2 z " + roads[1].transform.position.z;
            }
        }
        else
        {
            return "unknown command: " + line;
        }
        return "level " + Application.loadedLevel;
    }

    static void Frame(params Touch[] touches)
    {
        // A frame without touches gets an empty array, so touches never carry over from the frame
        // before.
        Input.touches = touches;
        Send("FixedUpdate");
        if (player != null)
        {
            Collider box = player.GetComponent<Collider>();
            foreach (GameObject road in roads)
            {
                // An inactive road counts as not overlapped, so a road that becomes active under
                // the player gets a new OnTriggerEnter.
                if (!road.activeInHierarchy || !Overlap(box, road.GetComponent<Collider>()))
                {
                    entered.Remove(road);
                }
                else if (entered.Add(road))
                {
                    // Passes the player's collider as the argument, which a one-parameter
                    // OnTriggerEnter receives.
                    road.SendMessage("OnTriggerEnter", box);
                }
            }
        }
        Send("Update");
        Send("LateUpdate");
        // Runs last so that a LoadLevel from any message of this frame is built before the next
        // frame or reply.
        Load();
    }

    static void Send(string message)
    {
        // Only active objects are listed, one Transform each, and the list is taken first, so
        // objects made during the messages miss this one.
        foreach (Transform t in Object.FindObjectsOfType<Transform>())
        {
            t.gameObject.SendMessage(message);
        }
    }

    /// <summary>
    /// Treats both colliders as axis-aligned boxes centred on their positions, and touching counts
    /// as overlap. The player (z 10, depth 4) and Road1 (z 0, depth 2) meet once |z| ≤ 3, which
    /// takes seven drive steps.
    /// </summary>
    static bool Overlap(Collider a, Collider b)
    {
        Vector3 d = a.transform.position - b.transform.position;
        return Math.Abs(d.x) <= (a.size.x + b.size.x) / 2 && Math.Abs(d.y) <= (a.size.y + b.size.y) / 2 && Math.Abs(d.z) <= (a.size.z + b.size.z) / 2;
    }

    // Builds the scene of each level that Application.LoadLevel asked for, then sends Awake and Start.
    static void Load()
    {
        // Loops because the new scene's Awake or Start may ask for yet another level.
        while (built != Application.loadedLevel)
        {
            built = Application.loadedLevel;
            Build(built);
            Send("Awake");
            Send("Start");
        }
    }

    static void Build(int level)
    {
        // Cleared so that levels without a player keep no stale one and a new road is not taken as
        // already entered.
        player = null;
        entered.Clear();
        // Level 2 and levels above 5 build no objects, so their scene stays empty.
        if (level == 0)
        {
            new GameObject("Splash").AddComponent<SplashAdsSr>();
        }
        else if (level == 1)
        {
            GameObject panel = new GameObject("VehiclePanel");
            foreach (string car in cars)
            {
                GameObject child = new GameObject(car);
                child.transform.SetParent(panel.transform);
                // Each car gets a disabled Animator with no controller.
                child.AddComponent<Animator>().enabled = false;
            }
            SwipeSimpleCS swipe = new GameObject("Canvas").AddComponent<SwipeSimpleCS>();
            swipe.helptext1 = new GameObject("helptext1");
            // Both help texts start hidden.
            swipe.helptext1.SetActive(false);
            swipe.helptext2 = new GameObject("helptext2");
            swipe.helptext2.SetActive(false);
            new GameObject("LoadingScreen").AddComponent<LoadingScreen46>();
        }
        else if (level >= 3 && level <= 5)
        {
            player = Box("Player", "MainPlayer", new Vector3(50, 0.5f, 10), new Vector3(2, 1, 4));
            // Thin slabs across the road: Road1 at z 0 and Road2 1610 units further toward -z,
            // each 200 wide and 2 deep; Road2 starts inactive.
            roads = new[] { Box("Road1", "track1", new Vector3(0, 0, 0), new Vector3(200, 50, 2)), Box("Road2", "track2", new Vector3(0, 0, -1610), new Vector3(200, 50, 2)) };
            roads[1].SetActive(false);
            foreach (GameObject road in roads)
            {
                trackbuild track = road.AddComponent<trackbuild>();
                // Both roads' trackbuild get the same two transforms, whichever road is entered.
                track.trackObj1 = roads[0].transform;
                track.trackObj2 = roads[1].transform;
            }
            AllVehiclesSr vehicles = new GameObject("AllVehicles").AddComponent<AllVehiclesSr>();
            vehicles.vehicle1 = Cars(10);
            vehicles.vehicle2 = Cars(22);
            vehicles.vehicle3 = Cars(36);
            new GameObject("SpawnVehicles").AddComponent<SpamVehicle>().playerObj = player.transform;
        }
    }

    static GameObject Box(string name, string tag, Vector3 position, Vector3 size)
    {
        GameObject go = new GameObject(name);
        go.tag = tag;
        go.transform.position = position;
        go.AddComponent<Collider>().size = size;
        return go;
    }

    static GameObject[] Cars(int count)
    {
        GameObject[] wave = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Starts inactive, so frame messages, Find and the AI count skip it until something
            // activates it.
            wave[i] = Box("AI car", "AI", new Vector3(50, 0.5f, 0), new Vector3(2.2f, 1, 4.4f));
            wave[i].SetActive(false);
            CarControllerScript car = wave[i].AddComponent<CarControllerScript>();
            car.maxtorque = 50;
            // The wheel objects are the car's children, so they are hidden while their car is
            // inactive.
            car.wheelFL = Wheel(wave[i], out car.wheelFLtransform);
            car.wheelFR = Wheel(wave[i], out car.wheelFRtransform);
            car.wheelRL = Wheel(wave[i], out car.wheelRLtransform);
            car.wheelRR = Wheel(wave[i], out car.wheelRRtransform);
        }
        return wave;
    }

    static WheelCollider Wheel(GameObject car, out Transform wheel)
    {
        GameObject go = new GameObject("Wheel");
        go.transform.SetParent(car.transform);
        wheel = go.transform;
        WheelCollider collider = go.AddComponent<WheelCollider>();
        collider.radius = 0.35f;
        return collider;
    }
}
