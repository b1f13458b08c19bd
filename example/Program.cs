// Example: does Unity's part for the game's scripts and no more. It builds in code the shop scene (build
// index 3), with blank textures and plain objects in place of the art and the car prefabs, steps the frame
// loop and applies the presses. Arguments: the player's coins, then presses: right, left, buy, play, back,
// rate, close, drag.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

GameObject[] cars = new GameObject[6];
for (int car = 1; car <= 6; car++)
{
	cars[car - 1] = Engine.Prefab("Car_0" + car);
	cars[car - 1].tag = "Player";
	cars[car - 1].AddComponent<Renderer>();
	cars[car - 1].AddComponent<Collider>();
	Skins(cars[car - 1].AddComponent<Texture_Update>());
}

Controller.money = args.Length > 0 ? int.Parse(args[0]) : 0;
Application.loadedLevel = 3;
Player_Scene();
new GameObject("Ads").AddComponent<Ads>();
new GameObject("Ads_ShowMediation").AddComponent<Ads_ShowMediation>();
new GameObject("ChartBoost_Show_Ads").AddComponent<ChartBoost_Show_Ads>();
Canvas_Rate rate = new GameObject("Canvas_Rate").AddComponent<Canvas_Rate>();
Shop shop = new GameObject("Shop").AddComponent<Shop>();
shop.player_qty = 6;
shop.button_play = new GameObject("Button_Play");
shop.button_buy = new GameObject("Button_Buy");
shop.price_info = new GameObject("Price");
shop.price_info.AddComponent<Text>();
Shop_Camera shop_camera = new GameObject("Camera").AddComponent<Shop_Camera>();
Engine.Step(3);
Console.WriteLine("shop: " + Shop_State());

foreach (string press in args.Skip(1))
{
	switch (press)
	{
		case "right": shop.Button_Right(); break;
		case "left": shop.Button_Left(); break;
		case "buy": shop.Buy(); break;
		case "play": shop.Button_Play(); break;
		case "back": shop.Back(); break;
		case "rate": rate.Rate(); break;
		case "close": rate.Close(); break;
		case "drag":
			Input.mouseHeld = true;
			Input.mouseX = 0.1f;
			Engine.Step(1);
			Input.mouseHeld = false;
			Input.mouseX = 0;
			break;
	}
	Engine.Step(0.1f);
	if (press == "back")
	{
		Console.WriteLine("back: loaded " + Application.loadedLevelName + ", which isn't in this code: the end");
		return;
	}
	if (press == "play")
	{
		Console.WriteLine("play: saved coins " + PlayerPrefs.GetInt("money") + " and car " + PlayerPrefs.GetInt("player")
			+ ", loaded " + Application.loadedLevelName + ", which isn't in this code: a race of level 2 in its place");
		Race();
		return;
	}
	if (press == "drag")
		Console.WriteLine("drag: camera turned to " + shop_camera.transform.rotation.eulerAngles.y.ToString("F1") + " degrees");
	else if (press == "rate" || press == "close")
		Console.WriteLine(press + ": rate prompt " + (GameObject.Find("Canvas_Rate") == null ? "closed" : "open"));
	else
		Console.WriteLine(press + ": " + Shop_State());
}

string Shop_State()
{
	return "car " + Controller.player + " (" + GameObject.Find("Player").GetComponent<Renderer>().material.mainTexture.name
		+ "), price " + shop.price_info.GetComponent<Text>().text + ", coins " + Controller.money + ", "
		+ (shop.button_play.activeSelf ? "Play" : "Buy") + " shows";
}

// Fills texture_01 to texture_10 with blank textures, as the Inspector would with the art.
void Skins(MonoBehaviour painter)
{
	foreach (var field in painter.GetType().GetFields().Where(field => field.FieldType == typeof(Texture)))
		field.SetValue(painter, new Texture { name = "skin" + field.Name.Substring(7) });
}

// The placeholder "Player", swapped by Player_Update for the car picked.
void Player_Scene()
{
	new GameObject("Controller").AddComponent<Controller>();
	new GameObject("Player");
	Player_Update update = new GameObject("Player_Update").AddComponent<Player_Update>();
	for (int car = 1; car <= 6; car++)
		typeof(Player_Update).GetField("player_0" + car).SetValue(update, cars[car - 1]);
}

// The level selection isn't in this code: a race of level 2, its start signal given as its countdown would.
void Race()
{
	Application.loadedLevel = 4; // any build index but the shop's
	Controller.level = 2;
	Player_Scene();
	new GameObject("Ignore_Collision").AddComponent<Ignore_Collision>();
	new GameObject("Ads_Show").AddComponent<Ads_Show>();
	GameObject challenger = new GameObject("Challenger");
	challenger.transform.position = new Vector3(3, 0, -5);
	Target_Sprint rival = challenger.AddComponent<Target_Sprint>();
	rival.speed = 30;
	challenger.AddComponent<Renderer>();
	Skins(challenger.AddComponent<Texture_Update_Challenger>());
	foreach (string name in new[] { "Detector_Front", "Detector_Back" })
		Trigger(name, challenger, name == "Detector_Front" ? 10 : -10, 9).AddComponent<Position_Detector>();

	GameObject spawner = new GameObject("Spawner");
	spawner.transform.position = new Vector3(-20, 0, 0);
	GameObject vehicle = Trigger("Vehicle", spawner, 0, 0.5f);
	vehicle.tag = "Vehicle";
	vehicle.GetComponent<Collider>().isTrigger = false;
	vehicle.AddComponent<Vehicle_Move>();
	GameObject parked = new GameObject("Parked_Car");
	parked.transform.position = new Vector3(-20, 0, 40);
	Trigger("Detector", parked, 0, 2).AddComponent<Detector>();

	Controller.can_play = true;
	for (int second = 3; second <= 15; second += 3)
	{
		Engine.Step(3);
		Console.WriteLine("race " + second + " s: rival at " + challenger.transform.position + " speed " + rival.actual_speed.ToString("F1")
			+ ", position " + Position_Controller.position + "; vehicle at " + vehicle.transform.position
			+ (vehicle.transform.parent == null ? " off" : " on") + " its spawner; parked car heading "
			+ parked.transform.rotation.eulerAngles.y.ToString("F0"));
	}
}

// A child with a trigger collider, the given distance ahead of its parent.
GameObject Trigger(string name, GameObject parent, float ahead, float radius)
{
	GameObject child = new GameObject(name);
	child.transform.position = parent.transform.position + new Vector3(0, 0, ahead);
	child.transform.parent = parent.transform;
	Collider trigger = child.AddComponent<Collider>();
	trigger.isTrigger = true;
	trigger.radius = radius;
	return child;
}
