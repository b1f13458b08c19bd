/*
 * Exercises the game's scripts one feature at a time on the engine stub. Each test builds a few
 * objects, advances time with Engine.Step in 0.02 s frames, and asserts on static fields,
 * PlayerPrefs, placement or the console lines the stubs print. The constructor runs before every
 * test and wipes the scene, coroutines, clock, ignored layers, saved prefs and the scripts'
 * statics. It also sends console output to a private writer. Tests run one at a time because all
 * of that state is global.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each feature through the game's scripts on the stand-in engine, in small scenes built the way a scene joins them.
public class GameTests
{
	/// <summary>
	/// A fresh writer for each test, since xUnit builds a new instance per test. Assertions search
	/// its whole text, so lines printed earlier in the same test still count.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	static readonly Texture skin_01 = new Texture { name = "skin_01" }, skin_02 = new Texture { name = "skin_02" };

	public GameTests()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		// Statics outlive a test, so every public static field of Controller is reset: a bool gets
		// false and any other field gets int 0. Player is then put back to its declared start of
		// 1.
		foreach (FieldInfo field in typeof(Controller).GetFields())
			field.SetValue(null, field.FieldType == typeof(bool) ? (object)false : 0);
		Controller.player = 1;
		Lap_Controller.lap = Lap_Controller.challenger_lap = Position_Controller.position = 0;
		Application.loadedLevel = 0;
		Input.mouseHeld = false;
		Input.mouseX = 0;
		// The ads, store and Application stubs report only through Console, so assertions read
		// this writer.
		Console.SetOut(output);
	}

	// Cars 1 to 6 as prefabs, told apart by their colliders' radius.
	Shop Shop_Scene()
	{
		// Each car prefab's collider radius equals its number (car 3 has radius 3), so an
		// assertion on Player's radius tells which prefab was copied.
		new GameObject("Controller").AddComponent<Controller>();
		new GameObject("Player");
		Player_Update update = new GameObject("Player_Update").AddComponent<Player_Update>();
		for (int car = 1; car <= 6; car++)
		{
			GameObject prefab = Engine.Prefab("Car_0" + car);
			prefab.AddComponent<Collider>().radius = car;
			typeof(Player_Update).GetField("player_0" + car).SetValue(update, prefab);
		}
		Shop shop = new GameObject("Shop").AddComponent<Shop>();
		shop.player_qty = 2;
		shop.button_play = new GameObject("Button_Play");
		shop.button_buy = new GameObject("Button_Buy");
		shop.price_info = new GameObject("Price");
		shop.price_info.AddComponent<Text>();
		Engine.Step(0.02f);
		return shop;
	}

	[Fact]
	public void Ads_fetches_two_seconds_after_start_survives_LoadLevel_and_Ads_Show_shows_it()
	{
		new GameObject("Ads").AddComponent<Ads>();
		// 1.98 s rounds to 99 frames, one short of 2 s; the next frame reaches 2.00 s, where the
		// fetch is expected. The 1e-6 slack in the wake check keeps rounding in the summed clock
		// from pushing it a frame later.
		Engine.Step(1.98f);
		Assert.Contains("Heyzap: started", output.ToString());
		Assert.DoesNotContain("interstitial fetched", output.ToString());
		Engine.Step(0.02f);
		Assert.Contains("interstitial fetched", output.ToString());
		Application.LoadLevel("Race");
		new GameObject("Ads_Show").AddComponent<Ads_Show>();
		Engine.Step(0.02f);
		Assert.Contains("Heyzap: fetched interstitial shown", output.ToString());
	}

	[Fact]
	public void Ads_ShowMediation_opens_the_test_suite_and_ChartBoost_Show_Ads_shows_an_interstitial()
	{
		new GameObject("Mediation").AddComponent<Ads_ShowMediation>();
		new GameObject("ChartBoost").AddComponent<ChartBoost_Show_Ads>();
		Engine.Step(0.02f);
		Assert.Contains("Heyzap: mediation test suite opened", output.ToString());
		Assert.Contains("Chartboost: interstitial shown", output.ToString());
	}

	[Fact]
	public void Canvas_Rate_opens_the_store_page_and_Close_removes_the_prompt()
	{
		Canvas_Rate rate = new GameObject("Canvas_Rate").AddComponent<Canvas_Rate>();
		rate.Rate();
		Assert.Contains("Open URL: market://details?id=com.example.ratedgame", output.ToString());
		rate.Close();
		Assert.Null(GameObject.Find("Canvas_Rate"));
	}

	[Fact]
	public void Shop_pages_between_1_and_player_qty_swapping_the_car_and_showing_price_and_button()
	{
		Shop shop = Shop_Scene();
		// At car 1 a step left is expected to keep the pick at 1, and two steps right stop at 2
		// because player_qty is 2.
		shop.Button_Left();
		Assert.Equal(1, Controller.player);
		shop.Button_Right();
		shop.Button_Right();
		Engine.Step(0.02f);
		Assert.Equal(2, Controller.player);
		Assert.Equal(2, GameObject.Find("Player").GetComponent<Collider>().radius);
		Assert.Equal("50000", shop.price_info.GetComponent<Text>().text);
		Assert.True(shop.button_buy.activeSelf);
		Assert.False(shop.button_play.activeSelf);
		Controller.player_02 = 1;
		Engine.Step(0.02f);
		Assert.True(shop.button_play.activeSelf);
		Assert.False(shop.button_buy.activeSelf);
	}

	[Theory]
	[InlineData(40000, 0, 1)]
	[InlineData(39999, 39999, 0)]
	public void Shop_Buy_takes_the_price_when_the_coins_reach_it_and_saves(int coins, int left, int owned)
	{
		Shop shop = Shop_Scene();
		Controller.money = coins;
		shop.Buy();
		Assert.Equal(left, Controller.money);
		Assert.Equal(owned, Controller.player_01);
		Assert.Equal(left, PlayerPrefs.GetInt("money"));
		Assert.Equal(owned, PlayerPrefs.GetInt("player_01"));
	}

	[Fact]
	public void Shop_Play_saves_and_loads_Level_Selection_and_Back_loads_MainMenu()
	{
		Shop shop = Shop_Scene();
		Controller.money = 7;
		shop.Button_Play();
		Assert.Equal(7, PlayerPrefs.GetInt("money"));
		Assert.Equal("Level_Selection", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Shop"));
		shop.Back();
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(0.5f, true)]
	[InlineData(0.04f, false)]
	public void Shop_Camera_turns_only_when_held_past_the_threshold(float hold, bool turns)
	{
		Shop_Camera camera = new GameObject("Camera").AddComponent<Shop_Camera>();
		Input.mouseHeld = true;
		Input.mouseX = 1;
		Engine.Step(hold);
		Input.mouseHeld = false;
		Engine.Step(0.02f);
		// eulerAngles gives y from 0 to 360, so even a small turn the other way reads above 1
		// degree.
		Assert.Equal(turns, camera.transform.rotation.eulerAngles.y > 1);
		Assert.Equal(0, camera.can_rotate);
	}

	[Fact]
	public void Player_Update_puts_a_copy_of_the_chosen_car_named_Player_in_the_old_ones_place()
	{
		Shop_Scene();
		GameObject old = GameObject.Find("Player");
		old.transform.position = new Vector3(1, 2, 3);
		old.transform.Rotate(0, 90, 0);
		Controller.player = 3;
		GameObject.Find("Player_Update").SendMessage("Player_Update_Void", SendMessageOptions.RequireReceiver);
		GameObject car = GameObject.Find("Player");
		Assert.NotSame(old, car);
		Assert.Equal(3, car.GetComponent<Collider>().radius);
		Assert.Equal("(1.0, 2.0, 3.0)", car.transform.position.ToString());
		Assert.Equal(90, car.transform.rotation.eulerAngles.y, 2);
	}

	Texture_Update Skinned_Car()
	{
		GameObject car = new GameObject("Player");
		car.AddComponent<Renderer>();
		Texture_Update skins = car.AddComponent<Texture_Update>();
		skins.texture_01 = skin_01;
		skins.texture_02 = skin_02;
		return skins;
	}

	[Theory]
	[InlineData(0, "skin_01")]
	[InlineData(1, "skin_01")]
	[InlineData(11, null)]
	public void Texture_Update_paints_the_skin_of_the_chosen_car(int player, string skin)
	{
		Controller.player = player;
		Texture_Update skins = Skinned_Car();
		Engine.Step(0.02f);
		Assert.Equal(skin, skins.GetComponent<Renderer>().material.mainTexture?.name);
	}

	[Theory]
	[InlineData(3, "skin_02")]
	[InlineData(4, "skin_01")]
	public void Texture_Update_follows_a_new_pick_only_in_the_scene_of_build_index_3(int scene, string skin)
	{
		Application.loadedLevel = scene;
		Texture_Update skins = Skinned_Car();
		Engine.Step(0.02f);
		Controller.player = 2;
		Engine.Step(0.02f);
		Assert.Equal(skin, skins.GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void Texture_Update_Challenger_paints_by_level_once()
	{
		Controller.level = 2;
		GameObject rival = new GameObject("Challenger");
		rival.AddComponent<Renderer>();
		Texture_Update_Challenger skins = rival.AddComponent<Texture_Update_Challenger>();
		skins.texture_01 = skin_01;
		skins.texture_02 = skin_02;
		Engine.Step(0.02f);
		Controller.level = 1;
		Engine.Step(0.02f);
		Assert.Equal("skin_02", rival.GetComponent<Renderer>().material.mainTexture.name);
	}

	[Fact]
	public void Target_Sprint_builds_speed_only_while_can_play_and_moves_from_3_to_13_seconds()
	{
		Target_Sprint rival = new GameObject("Challenger").AddComponent<Target_Sprint>();
		rival.speed = 30;
		// Speed stays 0 before the start signal. By 2.98 s on the clock the rival is still at z 0
		// with speed near 19.8. By 13 s it is 290 to 300 along z, and it is no further by 15 s.
		Engine.Step(1);
		Assert.Equal(0, rival.actual_speed);
		Controller.can_play = true;
		Engine.Step(1.98f);
		Assert.InRange(rival.actual_speed, 19.7f, 19.9f);
		Assert.Equal(0, rival.transform.position.z);
		Engine.Step(10.02f);
		float z = rival.transform.position.z;
		Assert.InRange(z, 290, 300);
		Engine.Step(2);
		Assert.Equal(z, rival.transform.position.z);
	}

	// The rival's two trigger children, and the player's car at the given place along the rival's way.
	void Race(float player_z, string tag)
	{
		// The detectors sit 5 ahead and 5 behind with radius 4, and the car keeps the default
		// radius 0.5, so overlap needs a distance of 4.5 or less. A car at z 5 touches only the
		// front detector (0 away, the back 10 away); a car at -5 touches only the back one.
		GameObject rival = new GameObject("Challenger");
		foreach (string name in new[] { "Detector_Front", "Detector_Back" })
		{
			GameObject detector = new GameObject(name);
			detector.transform.position = new Vector3(0, 0, name == "Detector_Front" ? 5 : -5);
			detector.transform.parent = rival.transform;
			Collider trigger = detector.AddComponent<Collider>();
			trigger.isTrigger = true;
			trigger.radius = 4;
			detector.AddComponent<Position_Detector>();
		}
		GameObject car = new GameObject("Player");
		car.tag = tag;
		car.transform.position = new Vector3(0, 0, player_z);
		car.AddComponent<Collider>();
	}

	[Theory]
	[InlineData(5, 1)]
	[InlineData(-5, 2)]
	public void Position_Detector_gives_1_in_front_of_the_rival_and_2_behind(float player_z, int position)
	{
		Controller.can_play = true;
		Race(player_z, "Player");
		Engine.Step(0.02f);
		Assert.Equal(position, Position_Controller.position);
	}

	[Theory]
	[InlineData(true, 1, "Player")]
	[InlineData(false, 0, "Player")]
	[InlineData(true, 0, "Untagged")]
	public void Position_Detector_keeps_the_position_on_another_lap_before_the_start_or_for_another_tag(bool can_play, int lap, string tag)
	{
		Controller.can_play = can_play;
		Lap_Controller.lap = lap;
		// Position starts at 2, so the front detector's write of 1 would show. With lap 1 against
		// challenger_lap 0, can_play off, or an untagged car, it must stay 2.
		Position_Controller.position = 2;
		Race(5, tag);
		Engine.Step(0.02f);
		Assert.Equal(2, Position_Controller.position);
	}

	[Fact]
	public void Vehicle_Move_takes_a_random_speed_leaves_its_spawner_after_a_second_and_drives_forward()
	{
		GameObject spawner = new GameObject("Spawner");
		GameObject vehicle = new GameObject("Vehicle");
		// Parenting first and then turning the spawner 90 degrees about y points the vehicle's
		// forward along world +x. After 1 s in total, the vehicle is expected off its spawner,
		// with x equal to one second's travel at its speed and z still 0.
		vehicle.transform.parent = spawner.transform;
		spawner.transform.Rotate(0, 90, 0);
		Vehicle_Move move = vehicle.AddComponent<Vehicle_Move>();
		Engine.Step(0.98f);
		Assert.Same(spawner.transform, vehicle.transform.parent);
		Engine.Step(0.02f);
		Assert.Null(vehicle.transform.parent);
		Assert.InRange(move.speed, 4, 10);
		Assert.Equal(move.speed, vehicle.transform.position.x, 2);
		Assert.Equal(0, vehicle.transform.position.z, 2);
	}

	[Theory]
	[InlineData("Vehicle", 60)]
	[InlineData("Untagged", 0)]
	public void Detector_turns_its_parent_while_a_Vehicle_stays_inside(string tag, float turn)
	{
		// The detector's trigger and the vehicle's collider both sit at the origin with radius
		// 0.5, so they overlap every frame. Over 0.5 s (25 frames), a Vehicle tag should turn the
		// parked parent 60 degrees and an untagged one not at all.
		GameObject parked = new GameObject("Parked");
		GameObject detector = new GameObject("Detector");
		detector.transform.parent = parked.transform;
		detector.AddComponent<Collider>().isTrigger = true;
		detector.AddComponent<Detector>();
		GameObject vehicle = new GameObject("Vehicle");
		vehicle.tag = tag;
		vehicle.AddComponent<Collider>();
		Engine.Step(0.5f);
		Assert.Equal(turn, parked.transform.rotation.eulerAngles.y, 1);
	}

	[Fact]
	public void Ignore_Collision_stops_layer_12_colliding_with_itself()
	{
		new GameObject("Ignore_Collision").AddComponent<Ignore_Collision>();
		Engine.Step(0.02f);
		Assert.True(Physics.GetIgnoreLayerCollision(12, 12));
	}
}
