/*
 * Sets the race position from two trigger zones: the front detector sets 1 and the back detector
 * sets 2.
 */
using UnityEngine;

public class Position_Detector : MonoBehaviour {

    void Start ()
    {
    }

    void OnTriggerStay (Collider other)
    {
        if (Controller.can_play == true)
        {
            if (other.transform.tag == "Player")
            {
                // Only checked while the player's lap equals the challenger's lap. This runs every
                // physics step while the player stays inside.
                if (Lap_Controller.lap == Lap_Controller.challenger_lap)
                {
                    if (transform.name == "Detector_Front")
                        Position_Controller.position = 1;
                    if (transform.name == "Detector_Back")
                        Position_Controller.position = 2;
                }
            }
        }
    }

    void Update ()
    {
    }
}
