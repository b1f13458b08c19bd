/*
 * Replaces the scene object named "Player" with a new copy of one of six prefabs, chosen by
 * Controller.player, once at start. The copy takes the old object's position, rotation and name,
 * and then the old object is destroyed.
 */
using UnityEngine;

public class Player_Update : MonoBehaviour {

    public GameObject player_old;
    public GameObject player_new;
    public GameObject player_01;
    public GameObject player_02;
    public GameObject player_03;
    public GameObject player_04;
    public GameObject player_05;
    public GameObject player_06;

    void Start ()
    {
        Player_Update_Void();
    }

    void Player_Update_Void()
    {
        player_old = GameObject.Find("Player");

        // Only values 1 to 6 pick a prefab. For example, Controller.player == 3 copies player_03.
        if (Controller.player == 1)
            player_new = Instantiate(player_01);
        if (Controller.player == 2)
            player_new = Instantiate(player_02);
        if (Controller.player == 3)
            player_new = Instantiate(player_03);
        if (Controller.player == 4)
            player_new = Instantiate(player_04);
        if (Controller.player == 5)
            player_new = Instantiate(player_05);
        if (Controller.player == 6)
            player_new = Instantiate(player_06);

        player_new.transform.position = player_old.transform.position;
        player_new.transform.rotation = player_old.transform.rotation;
        // Giving the copy the name "Player" lets lookups by that name find the replacement.
        player_new.transform.name = "Player";

        Destroy(player_old.gameObject);
    }
}
