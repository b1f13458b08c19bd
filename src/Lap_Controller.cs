using UnityEngine;

/// <summary>
/// The laps driven by the player and by the rival; Position_Detector compares them.
/// </summary>
public class Lap_Controller : MonoBehaviour {

	public static int lap;
	public static int challenger_lap;
}
