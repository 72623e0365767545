/*
 * Recycles three pools of traffic vehicles around the player. Each LateUpdate gathers the active
 * objects tagged "AI". While any exist, it moves fallen ones next to the player and deactivates
 * those more than 10 units past the player in positive z. Once none are active, it spawns the next
 * wave. Waves cycle through spawn1, spawn2 and spawn3 by way of counter. Each places one
 * AllVehiclesSr array in lanes at negative-z offsets from the player, sets every vehicle to 180
 * degrees yaw and activates it.
 */
using UnityEngine;

public class SpamVehicle : MonoBehaviour
{
    /// <summary>
    /// Reference for every placement and distance check; while it is null LateUpdate does nothing
    /// at all.
    /// </summary>
    public Transform playerObj;
    bool isSet1=false;
    /// <summary>
    /// Picks the next wave: 0 runs spawn1, 1 runs spawn2, anything else runs spawn3. It starts at
    /// 0, so spawn1 comes first.
    /// </summary>
    int counter;
    /// <summary>
    /// Holds the vehicle1, vehicle2 and vehicle3 arrays. It is looked up once in Start, and the
    /// spawn methods use it without a null check, so the scene needs an AllVehiclesSr.
    /// </summary>
    AllVehiclesSr allVehicles;
    // Use this for initialization
    void Start()
    {
        // FindObjectOfType returns an active AllVehiclesSr if one exists, or null if none does.
        allVehicles = GameObject.FindObjectOfType<AllVehiclesSr>();
    }
    void LateUpdate()
    {

        // FindGameObjectsWithTag returns only active objects, so vehicles switched off below drop
        // out of this list. An empty list is the signal that the whole wave has been cleared.
        GameObject[] objects = GameObject.FindGameObjectsWithTag("AI");

        // With playerObj set, a non-empty list means a wave is in progress, and an empty one means
        // the next wave is due.
        if (objects.Length > 0 && playerObj != null)
        {
            foreach (GameObject go in objects)
            {
                // A vehicle below y = 0 is moved to x 50 and 20 units past the player in positive
                // z, keeping its own y; e.g. player z 100 puts it at z 120.
                if (go.transform.position.y < 0)
                {
                    go.transform.position = new Vector3(50f, go.transform.position.y, playerObj.position.z+20f);
                }

                // Because 20 is more than 10, a vehicle just moved by the check above is
                // deactivated here in the same pass: 120 - 100 = 20.
                if (go.transform.position.z > playerObj.position.z)
                {
                    // Only vehicles more than 10 units past the player in positive z are removed;
                    // those on the negative-z side, or within 10 units, stay active.
                    if (Mathf.Abs(go.transform.position.z - playerObj.position.z) > 10)
                    {
                        
                        // The object stays in the scene but is left out of later tag searches. The
                        // spawn methods reactivate the ones held in AllVehiclesSr.
                        go.SetActive(false);
                    }
                }

            }
        }
        else if (objects.Length == 0 && playerObj != null)
        {
            // One wave is spawned per empty frame. If the spawned vehicles carry the AI tag, they
            // appear in the next frame's search, and this branch waits until every one has been
            // deactivated again.
            if (counter == 0)
            {
                spawn1();
                counter = 1;
                Debug.Log("11111111");
            }
            else if (counter == 1)
            {
                spawn2();
                counter = 2;

                Debug.Log("22222222");
            }
            else
            {
                // spawn3 resets counter to 0, so the waves repeat 1, 2, 3, 1 as each previous wave
                // is cleared.
                spawn3();
                counter = 0;

                Debug.Log("33333333");
            }
        }
    }
    /// <summary>
    /// Places vehicle1[0..9] in lanes x 55, 45, 48 and 52 (repeating), from 200 to 560 units toward
    /// negative z at 40-unit steps, keeping each vehicle's y. The array needs at least 10 elements
    /// or index 9 throws. Any elements past 9 are not moved, but the loops below still rotate and
    /// activate them.
    /// </summary>
    public void spawn1()
    {
        // E.g. player z 1000 puts vehicle1[0] at (55, y, 800) and vehicle1[9] at (45, y, 440).
        allVehicles.vehicle1[0].transform.position = new Vector3(55f, allVehicles.vehicle1[0].transform.position.y, playerObj.position.z - 200f);
        allVehicles.vehicle1[1].transform.position = new Vector3(45f, allVehicles.vehicle1[1].transform.position.y, playerObj.position.z - 240f);
        allVehicles.vehicle1[2].transform.position = new Vector3(48f, allVehicles.vehicle1[2].transform.position.y, playerObj.position.z - 280f);
        allVehicles.vehicle1[3].transform.position = new Vector3(52f, allVehicles.vehicle1[3].transform.position.y, playerObj.position.z - 320f);
        allVehicles.vehicle1[4].transform.position = new Vector3(55f, allVehicles.vehicle1[4].transform.position.y, playerObj.position.z - 360f);
        allVehicles.vehicle1[5].transform.position = new Vector3(45f, allVehicles.vehicle1[5].transform.position.y, playerObj.position.z - 400f);
        allVehicles.vehicle1[6].transform.position = new Vector3(48f, allVehicles.vehicle1[6].transform.position.y, playerObj.position.z - 440f);
        allVehicles.vehicle1[7].transform.position = new Vector3(52f, allVehicles.vehicle1[7].transform.position.y, playerObj.position.z - 480f);
        allVehicles.vehicle1[8].transform.position = new Vector3(55f, allVehicles.vehicle1[8].transform.position.y, playerObj.position.z - 520f);
        allVehicles.vehicle1[9].transform.position = new Vector3(45f, allVehicles.vehicle1[9].transform.position.y, playerObj.position.z - 560f);
        // Yaw 180 turns each vehicle's forward to negative z. The rotation is set absolutely,
        // replacing any tilt left over from an earlier wave.
        for (int i = 0; i < allVehicles.vehicle1.Length; i++)
        {
            allVehicles.vehicle1[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVehicles.vehicle1.Length; i++)
        {
            allVehicles.vehicle1[i].SetActive(true);

        }

    }
    /// <summary>
    /// Places vehicle2[0..21], which needs at least 22 elements, from 250 to 520 units toward
    /// negative z. Pairs at x 55 and 45 often share one z, e.g. indices 0 and 1 both sit at player
    /// z - 250, with single vehicles at x 48 and 52 in between.
    /// </summary>
    public void spawn2()
    {
        allVehicles.vehicle2[0].transform.position = new Vector3(55f, allVehicles.vehicle2[0].transform.position.y, playerObj.position.z - 250f);
        allVehicles.vehicle2[1].transform.position = new Vector3(45f, allVehicles.vehicle2[1].transform.position.y, playerObj.position.z - 250f);
        allVehicles.vehicle2[2].transform.position = new Vector3(48f, allVehicles.vehicle2[2].transform.position.y, playerObj.position.z - 270f);
        allVehicles.vehicle2[3].transform.position = new Vector3(52f, allVehicles.vehicle2[3].transform.position.y, playerObj.position.z - 280f);
        allVehicles.vehicle2[4].transform.position = new Vector3(55f, allVehicles.vehicle2[4].transform.position.y, playerObj.position.z - 300f);
        allVehicles.vehicle2[5].transform.position = new Vector3(45f, allVehicles.vehicle2[5].transform.position.y, playerObj.position.z - 300f);
        allVehicles.vehicle2[6].transform.position = new Vector3(48f, allVehicles.vehicle2[6].transform.position.y, playerObj.position.z - 320f);
        allVehicles.vehicle2[7].transform.position = new Vector3(52f, allVehicles.vehicle2[7].transform.position.y, playerObj.position.z - 340f);
        allVehicles.vehicle2[8].transform.position = new Vector3(55f, allVehicles.vehicle2[8].transform.position.y, playerObj.position.z - 360f);
        allVehicles.vehicle2[9].transform.position = new Vector3(45f, allVehicles.vehicle2[9].transform.position.y, playerObj.position.z - 360f);

        allVehicles.vehicle2[10].transform.position = new Vector3(55f, allVehicles.vehicle2[10].transform.position.y, playerObj.position.z - 380f);
        allVehicles.vehicle2[11].transform.position = new Vector3(45f, allVehicles.vehicle2[11].transform.position.y, playerObj.position.z - 380f);
        allVehicles.vehicle2[12].transform.position = new Vector3(48f, allVehicles.vehicle2[12].transform.position.y, playerObj.position.z - 400f);
        allVehicles.vehicle2[13].transform.position = new Vector3(52f, allVehicles.vehicle2[13].transform.position.y, playerObj.position.z - 420f);
        allVehicles.vehicle2[14].transform.position = new Vector3(55f, allVehicles.vehicle2[14].transform.position.y, playerObj.position.z - 440f);
        allVehicles.vehicle2[15].transform.position = new Vector3(45f, allVehicles.vehicle2[15].transform.position.y, playerObj.position.z - 440f);
        allVehicles.vehicle2[16].transform.position = new Vector3(48f, allVehicles.vehicle2[16].transform.position.y, playerObj.position.z - 460f);
        allVehicles.vehicle2[17].transform.position = new Vector3(52f, allVehicles.vehicle2[17].transform.position.y, playerObj.position.z - 470f);
        allVehicles.vehicle2[18].transform.position = new Vector3(55f, allVehicles.vehicle2[18].transform.position.y, playerObj.position.z - 490f);
        allVehicles.vehicle2[19].transform.position = new Vector3(45f, allVehicles.vehicle2[19].transform.position.y, playerObj.position.z - 490f);

        allVehicles.vehicle2[20].transform.position = new Vector3(55f, allVehicles.vehicle2[20].transform.position.y, playerObj.position.z - 520f);
        allVehicles.vehicle2[21].transform.position = new Vector3(45f, allVehicles.vehicle2[21].transform.position.y, playerObj.position.z - 520f);

        // Orientation and activation work as in spawn1, over every element of vehicle2.
        for (int i = 0; i < allVehicles.vehicle2.Length; i++)
        {
            allVehicles.vehicle2[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVehicles.vehicle2.Length; i++)
        {
            allVehicles.vehicle2[i].SetActive(true);

        }

    }
    /// <summary>
    /// Places vehicle3[0..35], which needs at least 36 elements, from 200 to 740 units toward
    /// negative z. Some z values hold three vehicles side by side; indices 17, 18 and 19 sit at x
    /// 52, 55 and 45, all at player z - 480.
    /// </summary>
    public void spawn3()
    {
        allVehicles.vehicle3[0].transform.position = new Vector3(55f, allVehicles.vehicle3[0].transform.position.y, playerObj.position.z - 200f);
        allVehicles.vehicle3[1].transform.position = new Vector3(45f, allVehicles.vehicle3[1].transform.position.y, playerObj.position.z - 200f);
        allVehicles.vehicle3[2].transform.position = new Vector3(48f, allVehicles.vehicle3[2].transform.position.y, playerObj.position.z - 230f);
        allVehicles.vehicle3[3].transform.position = new Vector3(52f, allVehicles.vehicle3[3].transform.position.y, playerObj.position.z - 260f);
        allVehicles.vehicle3[4].transform.position = new Vector3(55f, allVehicles.vehicle3[4].transform.position.y, playerObj.position.z - 280f);
        allVehicles.vehicle3[5].transform.position = new Vector3(45f, allVehicles.vehicle3[5].transform.position.y, playerObj.position.z - 280f);
        allVehicles.vehicle3[6].transform.position = new Vector3(48f, allVehicles.vehicle3[6].transform.position.y, playerObj.position.z - 300f);
        allVehicles.vehicle3[7].transform.position = new Vector3(52f, allVehicles.vehicle3[7].transform.position.y, playerObj.position.z - 320f);
        allVehicles.vehicle3[8].transform.position = new Vector3(55f, allVehicles.vehicle3[8].transform.position.y, playerObj.position.z - 340f);
        allVehicles.vehicle3[9].transform.position = new Vector3(45f, allVehicles.vehicle3[9].transform.position.y, playerObj.position.z - 340f);

        allVehicles.vehicle3[10].transform.position = new Vector3(55f, allVehicles.vehicle3[10].transform.position.y, playerObj.position.z - 380f);
        allVehicles.vehicle3[11].transform.position = new Vector3(45f, allVehicles.vehicle3[11].transform.position.y, playerObj.position.z - 380f);
        allVehicles.vehicle3[12].transform.position = new Vector3(48f, allVehicles.vehicle3[12].transform.position.y, playerObj.position.z - 400f);
        allVehicles.vehicle3[13].transform.position = new Vector3(52f, allVehicles.vehicle3[13].transform.position.y, playerObj.position.z - 420f);
        allVehicles.vehicle3[14].transform.position = new Vector3(55f, allVehicles.vehicle3[14].transform.position.y, playerObj.position.z - 440f);
        allVehicles.vehicle3[15].transform.position = new Vector3(45f, allVehicles.vehicle3[15].transform.position.y, playerObj.position.z - 440f);
        allVehicles.vehicle3[16].transform.position = new Vector3(48f, allVehicles.vehicle3[16].transform.position.y, playerObj.position.z - 460f);
        allVehicles.vehicle3[17].transform.position = new Vector3(52f, allVehicles.vehicle3[17].transform.position.y, playerObj.position.z - 480f);
        allVehicles.vehicle3[18].transform.position = new Vector3(55f, allVehicles.vehicle3[18].transform.position.y, playerObj.position.z - 480f);
        allVehicles.vehicle3[19].transform.position = new Vector3(45f, allVehicles.vehicle3[19].transform.position.y, playerObj.position.z - 480f);

        allVehicles.vehicle3[20].transform.position = new Vector3(55f, allVehicles.vehicle3[20].transform.position.y, playerObj.position.z - 500f);
        allVehicles.vehicle3[21].transform.position = new Vector3(45f, allVehicles.vehicle3[21].transform.position.y, playerObj.position.z - 520f);
        allVehicles.vehicle3[22].transform.position = new Vector3(55f, allVehicles.vehicle3[22].transform.position.y, playerObj.position.z - 540f);
        allVehicles.vehicle3[23].transform.position = new Vector3(45f, allVehicles.vehicle3[23].transform.position.y, playerObj.position.z - 540f);

        allVehicles.vehicle3[24].transform.position = new Vector3(48f, allVehicles.vehicle3[24].transform.position.y, playerObj.position.z - 560f);
        allVehicles.vehicle3[25].transform.position = new Vector3(52f, allVehicles.vehicle3[25].transform.position.y, playerObj.position.z - 580f);
        allVehicles.vehicle3[26].transform.position = new Vector3(55f, allVehicles.vehicle3[26].transform.position.y, playerObj.position.z - 600f);
        allVehicles.vehicle3[27].transform.position = new Vector3(45f, allVehicles.vehicle3[27].transform.position.y, playerObj.position.z - 600f);

        allVehicles.vehicle3[28].transform.position = new Vector3(48f, allVehicles.vehicle3[28].transform.position.y, playerObj.position.z - 620f);
        allVehicles.vehicle3[29].transform.position = new Vector3(52f, allVehicles.vehicle3[29].transform.position.y, playerObj.position.z - 640f);
        allVehicles.vehicle3[30].transform.position = new Vector3(55f, allVehicles.vehicle3[30].transform.position.y, playerObj.position.z - 660f);
        allVehicles.vehicle3[31].transform.position = new Vector3(45f, allVehicles.vehicle3[31].transform.position.y, playerObj.position.z - 660f);

        allVehicles.vehicle3[32].transform.position = new Vector3(55f, allVehicles.vehicle3[32].transform.position.y, playerObj.position.z - 680f);
        allVehicles.vehicle3[33].transform.position = new Vector3(45f, allVehicles.vehicle3[33].transform.position.y, playerObj.position.z - 680f);
        allVehicles.vehicle3[34].transform.position = new Vector3(52f, allVehicles.vehicle3[34].transform.position.y, playerObj.position.z - 700f);
        // The last vehicle sits alone at 740 units, 40 beyond the previous one at 700.
        allVehicles.vehicle3[35].transform.position = new Vector3(45f, allVehicles.vehicle3[35].transform.position.y, playerObj.position.z - 740f);

        for (int i = 0; i < allVehicles.vehicle3.Length; i++)
        {
            allVehicles.vehicle3[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVehicles.vehicle3.Length; i++)
        {
            allVehicles.vehicle3[i].SetActive(true);

        }

    }
}
