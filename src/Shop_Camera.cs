/*
 * Turns this object around its Y axis with horizontal mouse movement once the left button has been
 * held about 0.05 seconds.
 */
using UnityEngine;

public class Shop_Camera : MonoBehaviour {

	public float can_rotate = 0; 

	void Start () {

	}

	void Update () {
		if (Input.GetMouseButton (0)) {
			can_rotate+=10*Time.deltaTime;
				}
		if (Input.GetMouseButtonUp (0)) {
			can_rotate=0;
		}
		
		
		if (can_rotate > 0.5 && Input.GetMouseButton (0)) {
			transform.Rotate (0, Input.GetAxis ("Mouse X") * 320 * Time.deltaTime, 0);
		}

	}
}
