/*
 * Holds three arrays of cars; the host fills them with waves of 10, 22 and 36.
 */
using UnityEngine;

public class AllVehiclesSr : MonoBehaviour
{
    public GameObject[] vehicle1;
    public GameObject[] vehicle2;
    public GameObject[] vehicle3;
}
