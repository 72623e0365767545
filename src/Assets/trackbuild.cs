/*
 * Leapfrogs two track segments. When the player enters one segment's trigger, the other segment is
 * placed 1610 units further toward negative z, with x and y at 0; e.g. entering track1 at z 0 puts
 * trackObj2 at z -1610.
 */
using UnityEngine;

public class trackbuild : MonoBehaviour
{
    public Transform trackObj1;
    public Transform trackObj2;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "MainPlayer")
        {
            if(gameObject.tag=="track1"){

                trackObj2.position = new Vector3(0, 0, trackObj1.position.z - 1610);
                trackObj2.gameObject.SetActive(true);
            }
            else if(gameObject.tag=="track2"){

                trackObj1.position = new Vector3(0, 0, trackObj2.position.z - 1610);
            }
        }

    }
}
