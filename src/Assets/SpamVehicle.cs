using UnityEngine;

public class SpamVehicle : MonoBehaviour
{
    public Transform playerObj;
    bool isSet1=false;
    int counter;
    AllVehiclesSr allVechle;
    // Use this for initialization
    void Start()
    {
        allVechle = GameObject.FindObjectOfType<AllVehiclesSr>();
    }
    void LateUpdate()
    {

        GameObject[] objects = GameObject.FindGameObjectsWithTag("AI");

        if (objects.Length > 0 && playerObj != null)
        {
            foreach (GameObject go in objects)
            {
                if (go.transform.position.y < 0)
                {
                    go.transform.position = new Vector3(50f, go.transform.position.y, playerObj.position.z+20f);
                }

                if (go.transform.position.z > playerObj.position.z)
                {
                    if (Mathf.Abs(go.transform.position.z - playerObj.position.z) > 10)
                    {
                        
                        go.SetActive(false);
                    }
                }

            }
        }
        else if (objects.Length == 0 && playerObj != null)
        {
            if (counter == 0)
            {
                spawm1();
                counter = 1;
                Debug.Log("11111111");
            }
            else if (counter == 1)
            {
                spawm2();
                counter = 2;

                Debug.Log("22222222");
            }
            else
            {
                spawm3();
                counter = 0;

                Debug.Log("33333333");
            }
        }
    }
    public void spawm1()
    {
        allVechle.vehicle1[0].transform.position = new Vector3(55f, allVechle.vehicle1[0].transform.position.y, playerObj.position.z - 200f);
        allVechle.vehicle1[1].transform.position = new Vector3(45f, allVechle.vehicle1[1].transform.position.y, playerObj.position.z - 240f);
        allVechle.vehicle1[2].transform.position = new Vector3(48f, allVechle.vehicle1[2].transform.position.y, playerObj.position.z - 280f);
        allVechle.vehicle1[3].transform.position = new Vector3(52f, allVechle.vehicle1[3].transform.position.y, playerObj.position.z - 320f);
        allVechle.vehicle1[4].transform.position = new Vector3(55f, allVechle.vehicle1[4].transform.position.y, playerObj.position.z - 360f);
        allVechle.vehicle1[5].transform.position = new Vector3(45f, allVechle.vehicle1[5].transform.position.y, playerObj.position.z - 400f);
        allVechle.vehicle1[6].transform.position = new Vector3(48f, allVechle.vehicle1[6].transform.position.y, playerObj.position.z - 440f);
        allVechle.vehicle1[7].transform.position = new Vector3(52f, allVechle.vehicle1[7].transform.position.y, playerObj.position.z - 480f);
        allVechle.vehicle1[8].transform.position = new Vector3(55f, allVechle.vehicle1[8].transform.position.y, playerObj.position.z - 520f);
        allVechle.vehicle1[9].transform.position = new Vector3(45f, allVechle.vehicle1[9].transform.position.y, playerObj.position.z - 560f);
        for (int i = 0; i < allVechle.vehicle1.Length; i++)
        {
            allVechle.vehicle1[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVechle.vehicle1.Length; i++)
        {
            allVechle.vehicle1[i].SetActive(true);

        }

    }
    public void spawm2()
    {
        allVechle.vehicle2[0].transform.position = new Vector3(55f, allVechle.vehicle2[0].transform.position.y, playerObj.position.z - 250f);
        allVechle.vehicle2[1].transform.position = new Vector3(45f, allVechle.vehicle2[1].transform.position.y, playerObj.position.z - 250f);
        allVechle.vehicle2[2].transform.position = new Vector3(48f, allVechle.vehicle2[2].transform.position.y, playerObj.position.z - 270f);
        allVechle.vehicle2[3].transform.position = new Vector3(52f, allVechle.vehicle2[3].transform.position.y, playerObj.position.z - 280f);
        allVechle.vehicle2[4].transform.position = new Vector3(55f, allVechle.vehicle2[4].transform.position.y, playerObj.position.z - 300f);
        allVechle.vehicle2[5].transform.position = new Vector3(45f, allVechle.vehicle2[5].transform.position.y, playerObj.position.z - 300f);
        allVechle.vehicle2[6].transform.position = new Vector3(48f, allVechle.vehicle2[6].transform.position.y, playerObj.position.z - 320f);
        allVechle.vehicle2[7].transform.position = new Vector3(52f, allVechle.vehicle2[7].transform.position.y, playerObj.position.z - 340f);
        allVechle.vehicle2[8].transform.position = new Vector3(55f, allVechle.vehicle2[8].transform.position.y, playerObj.position.z - 360f);
        allVechle.vehicle2[9].transform.position = new Vector3(45f, allVechle.vehicle2[9].transform.position.y, playerObj.position.z - 360f);

        allVechle.vehicle2[10].transform.position = new Vector3(55f, allVechle.vehicle2[10].transform.position.y, playerObj.position.z - 380f);
        allVechle.vehicle2[11].transform.position = new Vector3(45f, allVechle.vehicle2[11].transform.position.y, playerObj.position.z - 380f);
        allVechle.vehicle2[12].transform.position = new Vector3(48f, allVechle.vehicle2[12].transform.position.y, playerObj.position.z - 400f);
        allVechle.vehicle2[13].transform.position = new Vector3(52f, allVechle.vehicle2[13].transform.position.y, playerObj.position.z - 420f);
        allVechle.vehicle2[14].transform.position = new Vector3(55f, allVechle.vehicle2[14].transform.position.y, playerObj.position.z - 440f);
        allVechle.vehicle2[15].transform.position = new Vector3(45f, allVechle.vehicle2[15].transform.position.y, playerObj.position.z - 440f);
        allVechle.vehicle2[16].transform.position = new Vector3(48f, allVechle.vehicle2[16].transform.position.y, playerObj.position.z - 460f);
        allVechle.vehicle2[17].transform.position = new Vector3(52f, allVechle.vehicle2[17].transform.position.y, playerObj.position.z - 470f);
        allVechle.vehicle2[18].transform.position = new Vector3(55f, allVechle.vehicle2[18].transform.position.y, playerObj.position.z - 490f);
        allVechle.vehicle2[19].transform.position = new Vector3(45f, allVechle.vehicle2[19].transform.position.y, playerObj.position.z - 490f);

        allVechle.vehicle2[20].transform.position = new Vector3(55f, allVechle.vehicle2[20].transform.position.y, playerObj.position.z - 520f);
        allVechle.vehicle2[21].transform.position = new Vector3(45f, allVechle.vehicle2[21].transform.position.y, playerObj.position.z - 520f);

        for (int i = 0; i < allVechle.vehicle2.Length; i++)
        {
            allVechle.vehicle2[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVechle.vehicle2.Length; i++)
        {
            allVechle.vehicle2[i].SetActive(true);

        }

    }
    public void spawm3()
    {
        allVechle.vehicle3[0].transform.position = new Vector3(55f, allVechle.vehicle3[0].transform.position.y, playerObj.position.z - 200f);
        allVechle.vehicle3[1].transform.position = new Vector3(45f, allVechle.vehicle3[1].transform.position.y, playerObj.position.z - 200f);
        allVechle.vehicle3[2].transform.position = new Vector3(48f, allVechle.vehicle3[2].transform.position.y, playerObj.position.z - 230f);
        allVechle.vehicle3[3].transform.position = new Vector3(52f, allVechle.vehicle3[3].transform.position.y, playerObj.position.z - 260f);
        allVechle.vehicle3[4].transform.position = new Vector3(55f, allVechle.vehicle3[4].transform.position.y, playerObj.position.z - 280f);
        allVechle.vehicle3[5].transform.position = new Vector3(45f, allVechle.vehicle3[5].transform.position.y, playerObj.position.z - 280f);
        allVechle.vehicle3[6].transform.position = new Vector3(48f, allVechle.vehicle3[6].transform.position.y, playerObj.position.z - 300f);
        allVechle.vehicle3[7].transform.position = new Vector3(52f, allVechle.vehicle3[7].transform.position.y, playerObj.position.z - 320f);
        allVechle.vehicle3[8].transform.position = new Vector3(55f, allVechle.vehicle3[8].transform.position.y, playerObj.position.z - 340f);
        allVechle.vehicle3[9].transform.position = new Vector3(45f, allVechle.vehicle3[9].transform.position.y, playerObj.position.z - 340f);

        allVechle.vehicle3[10].transform.position = new Vector3(55f, allVechle.vehicle3[10].transform.position.y, playerObj.position.z - 380f);
        allVechle.vehicle3[11].transform.position = new Vector3(45f, allVechle.vehicle3[11].transform.position.y, playerObj.position.z - 380f);
        allVechle.vehicle3[12].transform.position = new Vector3(48f, allVechle.vehicle3[12].transform.position.y, playerObj.position.z - 400f);
        allVechle.vehicle3[13].transform.position = new Vector3(52f, allVechle.vehicle3[13].transform.position.y, playerObj.position.z - 420f);
        allVechle.vehicle3[14].transform.position = new Vector3(55f, allVechle.vehicle3[14].transform.position.y, playerObj.position.z - 440f);
        allVechle.vehicle3[15].transform.position = new Vector3(45f, allVechle.vehicle3[15].transform.position.y, playerObj.position.z - 440f);
        allVechle.vehicle3[16].transform.position = new Vector3(48f, allVechle.vehicle3[16].transform.position.y, playerObj.position.z - 460f);
        allVechle.vehicle3[17].transform.position = new Vector3(52f, allVechle.vehicle3[17].transform.position.y, playerObj.position.z - 480f);
        allVechle.vehicle3[18].transform.position = new Vector3(55f, allVechle.vehicle3[18].transform.position.y, playerObj.position.z - 480f);
        allVechle.vehicle3[19].transform.position = new Vector3(45f, allVechle.vehicle3[19].transform.position.y, playerObj.position.z - 480f);

        allVechle.vehicle3[20].transform.position = new Vector3(55f, allVechle.vehicle3[20].transform.position.y, playerObj.position.z - 500f);
        allVechle.vehicle3[21].transform.position = new Vector3(45f, allVechle.vehicle3[21].transform.position.y, playerObj.position.z - 520f);
        allVechle.vehicle3[22].transform.position = new Vector3(55f, allVechle.vehicle3[22].transform.position.y, playerObj.position.z - 540f);
        allVechle.vehicle3[23].transform.position = new Vector3(45f, allVechle.vehicle3[23].transform.position.y, playerObj.position.z - 540f);

        allVechle.vehicle3[24].transform.position = new Vector3(48f, allVechle.vehicle3[24].transform.position.y, playerObj.position.z - 560f);
        allVechle.vehicle3[25].transform.position = new Vector3(52f, allVechle.vehicle3[25].transform.position.y, playerObj.position.z - 580f);
        allVechle.vehicle3[26].transform.position = new Vector3(55f, allVechle.vehicle3[26].transform.position.y, playerObj.position.z - 600f);
        allVechle.vehicle3[27].transform.position = new Vector3(45f, allVechle.vehicle3[27].transform.position.y, playerObj.position.z - 600f);

        allVechle.vehicle3[28].transform.position = new Vector3(48f, allVechle.vehicle3[28].transform.position.y, playerObj.position.z - 620f);
        allVechle.vehicle3[29].transform.position = new Vector3(52f, allVechle.vehicle3[29].transform.position.y, playerObj.position.z - 640f);
        allVechle.vehicle3[30].transform.position = new Vector3(55f, allVechle.vehicle3[30].transform.position.y, playerObj.position.z - 660f);
        allVechle.vehicle3[31].transform.position = new Vector3(45f, allVechle.vehicle3[31].transform.position.y, playerObj.position.z - 660f);

        allVechle.vehicle3[32].transform.position = new Vector3(55f, allVechle.vehicle3[32].transform.position.y, playerObj.position.z - 680f);
        allVechle.vehicle3[33].transform.position = new Vector3(45f, allVechle.vehicle3[33].transform.position.y, playerObj.position.z - 680f);
        allVechle.vehicle3[34].transform.position = new Vector3(52f, allVechle.vehicle3[34].transform.position.y, playerObj.position.z - 700f);
        allVechle.vehicle3[35].transform.position = new Vector3(45f, allVechle.vehicle3[35].transform.position.y, playerObj.position.z - 740f);

        for (int i = 0; i < allVechle.vehicle3.Length; i++)
        {
            allVechle.vehicle3[i].transform.rotation = Quaternion.Euler(0f, 180f, 0f);
        }
        for (int i = 0; i < allVechle.vehicle3.Length; i++)
        {
            allVechle.vehicle3[i].SetActive(true);

        }

    }
}
