using UnityEngine;

public class Move_TargetObject : MonoBehaviour {
	
	// Use this for initialization
    void Awake()
    {
       

    }

	void Update () {        
      

       

    }

}
