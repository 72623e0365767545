// Stand-in for the game's loading-screen script: its object is hidden when it
// awakes, and show() brings it up while the next level loads.
using UnityEngine;

public class LoadingScreen46 : MonoBehaviour
{
    static LoadingScreen46 instance;

    void Awake()
    {
        instance = this;
        gameObject.SetActive(false);
    }

    public static void show()
    {
        instance.gameObject.SetActive(true);
    }
}
