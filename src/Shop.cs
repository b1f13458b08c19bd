/*
 * Runs a selection shop on top of the static Controller state. The left and right buttons move
 * Controller.player between 1 and player_qty, then ask the Player_Update object to refresh. Each
 * frame, Update works out from that player's owned flag whether it is locked, which of the play
 * and buy buttons to show, and what price to display. Buy deducts the price and sets the owned
 * flag, which Update picks up on the next frame. Both Buy and Button_Play ask the Controller
 * object to run Post_Data.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour {

	public bool locked;
	public GameObject button_play;
	public GameObject button_buy;
	public GameObject price_info;

	/// <summary>
	/// Upper bound for Button_Right; with the default of 1 the right button can never move past
	/// player 1.
	/// </summary>
	public int player_qty = 1;
	public int player_01_price = 40000;
	public int player_02_price = 50000;
	public int player_03_price = 60000;
	public int player_04_price = 70000;
	public int player_05_price = 80000;
	public int player_06_price = 90000;
	public int player_07_price = 100000;
	public int player_08_price = 120000;
	public int player_09_price = 140000;
	public int player_10_price = 150000;
	/// <summary>
	/// Static, so the last shown price is shared across instances and visible to other classes;
	/// Update rewrites it every frame.
	/// </summary>
	public static int price;

	void Start () {
	
	}

	public void Button_Right() {
		// Stops at player_qty: with player_qty 10 and player 10, the index stays 10 but the
		// refresh message is still sent.
		if (Controller.player < player_qty) {
						Controller.player++;
				}
		// DontRequireReceiver only suppresses the missing-method error; if no Player_Update object
		// exists, Find returns null and this call throws.
		GameObject.Find ("Player_Update").SendMessage ("Player_Update_Void", SendMessageOptions.DontRequireReceiver);
	}
	
	public void Button_Left() {
		if (Controller.player > 1) {
			Controller.player--;
		}
		GameObject.Find ("Player_Update").SendMessage ("Player_Update_Void", SendMessageOptions.DontRequireReceiver);
	}

	public void Button_Play() {
		// SendMessage runs synchronously, so Post_Data finishes before the scene is replaced.
		GameObject.Find ("Controller").SendMessage ("Post_Data", SendMessageOptions.DontRequireReceiver);
		Application.LoadLevel ("Level_Selection");
	}

	public void Back() {
		Application.LoadLevel ("MainMenu");
	}

	// Update is called once per frame
	void Update () {
		/*Player*/
		if (Controller.player == 1 && Controller.player_01 == 0) {
			locked = true;
				}
		if (Controller.player == 2 && Controller.player_02 == 0) {
			locked = true;
		}
		if (Controller.player == 3 && Controller.player_03 == 0) {
			locked = true;
		}
		if (Controller.player == 4 && Controller.player_04 == 0) {
			locked = true;
		}
		if (Controller.player == 5 && Controller.player_05 == 0) {
			locked = true;
		}
		if (Controller.player == 6 && Controller.player_06 == 0) {
			locked = true;
		}
		if (Controller.player == 7 && Controller.player_07 == 0) {
			locked = true;
		}
		if (Controller.player == 8 && Controller.player_08 == 0) {
			locked = true;
		}
		if (Controller.player == 9 && Controller.player_09 == 0) {
			locked = true;
		}
		if (Controller.player == 10 && Controller.player_10 == 0) {
			locked = true;
		}

		if (Controller.player == 1 && Controller.player_01 == 1) {
			locked = false;
		}
		if (Controller.player == 2 && Controller.player_02 == 1) {
			locked = false;
		}
		if (Controller.player == 3 && Controller.player_03 == 1) {
			locked = false;
		}
		if (Controller.player == 4 && Controller.player_04 == 1) {
			locked = false;
		}
		if (Controller.player == 5 && Controller.player_05 == 1) {
			locked = false;
		}
		if (Controller.player == 6 && Controller.player_06 == 1) {
			locked = false;
		}
		if (Controller.player == 7 && Controller.player_07 == 1) {
			locked = false;
		}
		if (Controller.player == 8 && Controller.player_08 == 1) {
			locked = false;
		}
		if (Controller.player == 9 && Controller.player_09 == 1) {
			locked = false;
		}
		if (Controller.player == 10 && Controller.player_10 == 1) {
			locked = false;
		}
		
		// Locked is a bool, so exactly one of the play and buy buttons ends up active.
		if (locked == true) {
					button_play.SetActive (false);
				}
		if (locked == false) {
			button_play.SetActive (true);
		}
		if (locked == true) {
			button_buy.SetActive (true);
		}
		if (locked == false) {
			button_buy.SetActive (false);
		}

		/*Price*/
		if (Controller.player == 1) {
			price = player_01_price;
				}
		if (Controller.player == 2) {
			price = player_02_price;
		}
		if (Controller.player == 3) {
			price =player_03_price;
		}
		if (Controller.player == 4) {
			price = player_04_price;
		}
		if (Controller.player == 5) {
			price = player_05_price;
		}
		if (Controller.player == 6) {
			price = player_06_price;
		}
		if (Controller.player == 7) {
			price = player_07_price;
		}
		if (Controller.player == 8) {
			price = player_08_price;
		}
		if (Controller.player == 9) {
			price = player_09_price;
		}
		if (Controller.player == 10) {
			price = player_10_price;
		}
		price_info.GetComponent<Text> ().text = price.ToString ();


	}

	public void Buy() {
		// Coins equal to the price are enough to buy the car.
		if (Controller.player == 1 && Controller.money >= player_01_price) {
			Controller.money -= player_01_price;
			Controller.player_01 = 1;
		}
		if (Controller.player == 2 && Controller.money >= player_02_price) {
			Controller.money -= player_02_price;
			Controller.player_02 = 1;
		}
		if (Controller.player == 3 && Controller.money >= player_03_price) {
			Controller.money -= player_03_price;
			Controller.player_03 = 1;
		}
		if (Controller.player == 4 && Controller.money >= player_04_price) {
			Controller.money -= player_04_price;
			Controller.player_04 = 1;
		}
		if (Controller.player == 5 && Controller.money >= player_05_price) {
			Controller.money -= player_05_price;
			Controller.player_05 = 1;
		}
		if (Controller.player == 6 && Controller.money >= player_06_price) {
			Controller.money -= player_06_price;
			Controller.player_06 = 1;
		}
		if (Controller.player == 7 && Controller.money >= player_07_price) {
			Controller.money -= player_07_price;
			Controller.player_07 = 1;
		}
		if (Controller.player == 8 && Controller.money >= player_08_price) {
			Controller.money -= player_08_price;
			Controller.player_08 = 1;
		}
		if (Controller.player == 9 && Controller.money >= player_09_price) {
			Controller.money -= player_09_price;
			Controller.player_09 = 1;
		}
		if (Controller.player == 10 && Controller.money >= player_10_price) {
			Controller.money -= player_10_price;
			Controller.player_10 = 1;
		}
		// Sent whether or not a purchase happened.
		GameObject.Find ("Controller").SendMessage ("Post_Data", SendMessageOptions.DontRequireReceiver);
	}
}
