using UnityEngine;

public class Ignore_Collision : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Global setting: layer 12 colliders stop hitting each other in every scene.
        Physics.IgnoreLayerCollision(12, 12);
    }
}
