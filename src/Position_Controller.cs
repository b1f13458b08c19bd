using UnityEngine;

/// <summary>
/// The player's place against the rival, 1 or 2, written by Position_Detector.
/// </summary>
public class Position_Controller : MonoBehaviour {

	public static int position;
}
