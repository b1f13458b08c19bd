using UnityEngine;

/// <summary>
/// Sits on the object named "Controller" and holds the state the other scripts share: the coins, the car
/// picked (1 to 10, the first at start), the level, the race's start signal and the ten player_NN flags
/// (1 owned, 0 locked).
/// </summary>
public class Controller : MonoBehaviour {

	public static int money;
	public static int player = 1;
	public static int level;
	public static bool can_play;
	public static int player_01;
	public static int player_02;
	public static int player_03;
	public static int player_04;
	public static int player_05;
	public static int player_06;
	public static int player_07;
	public static int player_08;
	public static int player_09;
	public static int player_10;

	// Sent by Shop after Buy and before Play.
	void Post_Data () {
		PlayerPrefs.SetInt ("money", money);
		PlayerPrefs.SetInt ("player", player);
		PlayerPrefs.SetInt ("player_01", player_01);
		PlayerPrefs.SetInt ("player_02", player_02);
		PlayerPrefs.SetInt ("player_03", player_03);
		PlayerPrefs.SetInt ("player_04", player_04);
		PlayerPrefs.SetInt ("player_05", player_05);
		PlayerPrefs.SetInt ("player_06", player_06);
		PlayerPrefs.SetInt ("player_07", player_07);
		PlayerPrefs.SetInt ("player_08", player_08);
		PlayerPrefs.SetInt ("player_09", player_09);
		PlayerPrefs.SetInt ("player_10", player_10);
		PlayerPrefs.Save ();
	}
}
