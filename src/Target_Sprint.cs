/*
 * Moves the object forward along its local z axis only between three and thirteen seconds after
 * Start. This happens only while Controller.can_play holds, with actual_speed ramping toward
 * speed.
 */
using UnityEngine;
using System.Collections;

public class Target_Sprint : MonoBehaviour
{
    public float actual_speed;
    public float speed;
    public bool can_sprint;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Can_Sprint());
        can_sprint = false;
    }


    IEnumerator Can_Sprint()
    {
        yield return new WaitForSeconds(3);
        can_sprint = true;
        yield return new WaitForSeconds(10);
        can_sprint = false;
    }

    void FixedUpdate()
    {

        if (Controller.can_play && actual_speed < speed)
        {
            // Adds 10 per second even outside the sprint window, so 0 reaches a speed of 30 in
            // about three seconds. The last step can overshoot slightly.
            actual_speed += 10 * Time.deltaTime;
        }
        if (Controller.can_play && can_sprint)
        {
            transform.Translate(0, 0, actual_speed * Time.deltaTime);
        }
    }

}
