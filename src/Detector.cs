using UnityEngine;

public class Detector : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay (Collider other)
	{
		if (other.transform.tag == "Vehicle") {
			// Turns the parent 120 degrees per second while a Vehicle stays inside.
			transform.parent.transform.Rotate (0, 120 * Time.deltaTime, 0);
		}
	}
}
