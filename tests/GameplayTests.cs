// Jobs 14 to 31 and 33 of the game: a level's set-up, play, its end, and the effects around it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its scene in the callback given to Engine.Load and keeps references in locals
/// or fields set there. It then moves time with Engine.Step or Engine.Run and checks objects,
/// PlayerPrefs, static flags and the lines recorded in Engine.Log.
/// </summary>
public class GameplayTests : Scene
{
	/// <summary>
	/// Common assigns these inside a load callback, so they point at the current scene's objects
	/// only after that Load has run.
	/// </summary>
	GameObject car, body, ui, frontCamera, countdown, map, complete, gameOver, level, reason;

	/// <summary>
	/// What a game scene holds around a job: the chingchi (controller, Rigidbody, a "Body" tagged
	/// Player), the radio and sounds, the driving UI that DisablingCanvasAndGuiText hides, and the
	/// panels that FadeScript shows.
	/// </summary>
	void Common()
	{
		// The sound helper is built first, before the car and UI, and carries the clips the game
		// plays through PlayClipAtPoint.
		SoundEffectsHelper sounds = Go("Sounds").AddComponent<SoundEffectsHelper>();
		sounds.ButtonClick = Asset<AudioClip>("Click");
		sounds.Coin = Asset<AudioClip>("Coin");
		// One clip serves all three voices, so any voice appears in the log as "PlayClipAtPoint
		// Voice", the line PickingUp counts.
		sounds.Voice1 = sounds.Voice2 = sounds.Voice3 = Asset<AudioClip>("Voice");
		car = Go("Chingchi");
		car.AddComponent<Rigidbody>();
		car.AddComponent<RCCCarControllerV2>();
		body = Go("Body", car);
		// The Player tag sits on the child Body, not on the car root. Tests that need the player
		// to trigger something pass body to Enter.
		body.tag = "Player";
		body.AddComponent<BoxCollider>();
		GameObject radio = Go("Radio");
		radio.AddComponent<AudioSource>();
		radio.AddComponent<Radio>().MusicClips = new[] { Asset<AudioClip>("Song") };
		ui = Go("UI");
		frontCamera = Go("FrontCamera");
		// The front camera and the countdown start inactive so tests can see
		// DisablingCanvasAndGuiText turn them on.
		frontCamera.SetActive(false);
		countdown = Go("Countdown");
		countdown.SetActive(false);
		DisablingCanvasAndGuiText hide = car.AddComponent<DisablingCanvasAndGuiText>();
		hide.GameObjectsWhichYouWantToDisable = new[] { ui };
		hide.CameraWhichYouWantToEnable = frontCamera;
		hide.RadiusTime = countdown;
		map = Go("Map");
		complete = Go("Complete");
		gameOver = Go("GameOver");
		// Game over and the reason label start hidden, and the end-of-game tests expect FadeScript
		// to show them. The label carries the GUIText that Reason reads.
		gameOver.SetActive(false);
		level = Go("Level");
		reason = Go("Reason");
		reason.AddComponent<GUIText>();
		reason.SetActive(false);
	}

	FadeScript Fade(GameObject go)
	{
		// Added disabled, so nothing fades until a test or game code sets enabled.
		// GameOverNamesItsReason enables it straight away.
		FadeScript fade = go.AddComponent<FadeScript>();
		fade.enabled = false;
		// Every fade gets the same four panels from Common, so Fade must be called after Common in
		// the same load.
		fade.Complete = complete;
		fade.GameOver = gameOver;
		fade.Level = level;
		fade.TextForGameOver = reason;
		return fade;
	}

	/// <summary>
	/// The message FadeScript leaves on the reason label. It only works after Common has run in the
	/// current load.
	/// </summary>
	string Reason { get { return reason.GetComponent<GUIText>().text; } }

	static void Enter(GameObject receiver, GameObject other, string message = "OnTriggerEnter")
	{
		// Reuses the other object's collider when it has one, so repeated entries from body pass
		// the same BoxCollider. Otherwise it adds a BoxCollider, which stays on that object for
		// later asserts.
		Collider col = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
		// SendMessage hands the collider to every MonoBehaviour on the receiver under the physics
		// callback name given in message.
		receiver.SendMessage(message, col);
	}

	[Fact]
	public void LevelSetUpFollowsTheChosenLevelAndCar()
	{
		// Level 3 should light the third point and the third package (index 2). Car2 unlocked with
		// SelectChingchiValue 2 should show the second car.
		PlayerPrefs.SetInt("LevelSelected", 3);
		PlayerPrefs.SetInt("Car2", 1);
		SelectCar.SelectChingchiValue = 2;
		GameObject[] points = new GameObject[5], packages = new GameObject[4], cars = new GameObject[3];
		GameObject levels = null, chingchi = null;
		GUIText mission = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			// Levels starts under Holder so the test can check that set-up detaches it.
			levels = Go("Levels", Go("Holder"));
			LevelsHandler handler = levels.AddComponent<LevelsHandler>();
			handler.GameOver = Go("GameOver");
			for (int i = 0; i < 5; i++)
				points[i] = Go("Points" + (i + 1));
			handler.Level_Points = points;
			chingchi = Go("Chingchi");
			Go("Spawn").AddComponent<CarSpawnPosition>().Car1 = chingchi;
			for (int i = 0; i < 4; i++)
			{
				packages[i] = Go("Packages" + i);
				Go("Box", packages[i]);
				packages[i].SetActive(false);
			}
			Go("Packages").AddComponent<Packages>().PackagesObj = packages;
			ShownCar(cars);
			mission = Go("Mission").AddComponent<GUIText>();
			mission.gameObject.AddComponent<TypeWriterEffectScript>();
		});
		// These hold right after Load, before any Step, so the level is arranged while the scene
		// loads rather than in a later frame.
		Assert.Null(levels.transform.parent);
		Assert.Equal(new[] { false, false, true, false, false }, points.Select(p => p.activeSelf));
		Assert.Equal(new[] { false, false, true, false }, packages.Select(p => p.activeSelf));
		// Only the active package's box is expected to get a Rigidbody, with mass 15; the others
		// get none.
		Assert.Equal(15, packages[2].transform.GetChild(0).GetComponent<Rigidbody>().mass);
		Assert.Null(packages[0].transform.GetChild(0).GetComponent<Rigidbody>());

		// The spawn position and the shown car are checked only after the first Step.
		Engine.Step();
		// Exact world coordinates and heading that the spawner is expected to give car 1.
		Assert.Equal(734.57f, chingchi.transform.position.z, 2);
		Assert.Equal(307.22f, chingchi.transform.position.x, 2);
		Assert.Equal(158.6f, chingchi.transform.eulerAngles.y, 2);
		Assert.Equal(new[] { false, true, false }, cars.Select(c => c.activeSelf));
		// The typewriter reveals more of the mission text as time passes: "Our mission" after one
		// second, "Our mission in this" after two.
		Engine.Run(1);
		Assert.Equal("Our mission", mission.text);
		Engine.Run(1);
		Assert.Equal("Our mission in this", mission.text);
	}

	/// <summary>Three cars and the Car_Unlock that shows the chosen one.</summary>
	static void ShownCar(GameObject[] cars)
	{
		// Used by two tests. It fills cars so the caller can check which one stays active.
		for (int i = 0; i < 3; i++)
			cars[i] = Go("Car" + (i + 1));
		Car_Unlock unlock = Go("Cars").AddComponent<Car_Unlock>();
		unlock.Car1 = cars[0];
		unlock.Car2 = cars[1];
		unlock.Car3 = cars[2];
	}

	[Fact]
	public void TimerCountsDownAndEndsTheGameAtZero()
	{
		PlayerPrefs.SetInt("LevelSelected", 1);
		// Cleared first, because the static flag otherwise keeps whatever an earlier test left.
		TimerClass.TimerOver = false;
		GUIText clock = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			GameObject timer = Go("Timer");
			clock = timer.AddComponent<GUIText>();
			// The timer's fade is switched on here, and the test expects the game to have turned
			// it off by the first Step.
			Fade(timer).enabled = true;
			timer.AddComponent<TimerClass>();
		});
		Engine.Step();
		// Two minutes at start. One more second (1.02 s, just past the tick) shows 1:59, and 119
		// further seconds reach 0:00 at about 120.02 s.
		Assert.Equal("2:00", clock.text);
		Assert.False(clock.GetComponent<FadeScript>().enabled);
		Engine.Run(1.02f);
		Assert.Equal("1:59", clock.text);
		Engine.Run(119);
		Assert.Equal("0:00", clock.text);
		Assert.True(TimerClass.TimerOver);
		// The level to restart is stored as the current scene's name.
		Assert.Equal("Chingchi_Loder", PlayerPrefs.GetString("RestartLevelName"));
		// Game over is expected within 2.5 s after time runs out, with the complete, level and map
		// panels left hidden.
		Engine.Run(2.5f);
		Assert.True(gameOver.activeSelf);
		Assert.False(complete.activeSelf || level.activeSelf || map.activeSelf);
	}

	[Fact]
	public void FuelBurnsWhileGasIsHeldAndRunningDryEndsTheGame()
	{
		PlayerPrefs.SetInt("LevelSelected", 2);
		// The static gas flag is reset so the car starts with no pedal held.
		RCCUIController.GasOrReversing = false;
		FuelBarScript fuel = null;
		RCCUIController gas = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			GameObject fill = Go("FillImage");
			Fade(fill);
			fuel = fill.AddComponent<FuelBarScript>();
			fuel.FuelBar = fill.AddComponent<Image>();
			GameObject pedals = Go("RCCCanvas", ui);
			gas = Go("Gas", pedals).AddComponent<RCCUIController>();
			Go("Brake", pedals).AddComponent<RCCUIController>();
		});
		Engine.Run(1);
		// Without gas, the bar is still full after a second.
		Assert.Equal(1, fuel.FuelBar.fillAmount);
		gas.OnPointerDown(new PointerEventData());
		// Held gas burns 1/700 of the tank per second, so after 7 s the bar reads 1 - 7/700 =
		// 0.99, checked to four places.
		Engine.Run(7);
		Assert.Equal(1 - 7f / 700, fuel.FuelBar.fillAmount, 4);
		// Releasing gas stops the burn, so a further second still leaves 0.99.
		gas.OnPointerUp(new PointerEventData());
		Engine.Run(1);
		Assert.Equal(1 - 7f / 700, fuel.FuelBar.fillAmount, 4);

		// Setting the bar straight to zero takes the dry-tank path. Game over with its reason
		// follows within 2.5 s.
		fuel.FuelBar.fillAmount = 0;
		Engine.Run(2.5f);
		Assert.True(gameOver.activeSelf);
		Assert.Equal("No More Fuel in Jeep", Reason);
	}

	[Fact]
	public void PumpFillsTheTankAndGivesTheCarBack()
	{
		// The static flag is reset so the pump starts from a not-filling state.
		FuelBarScript.FillFuel = false;
		FuelBarScript fuel = null;
		GameObject pump = null, handle = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			fuel = Go("Fuel").AddComponent<FuelBarScript>();
			fuel.FuelBar = fuel.gameObject.AddComponent<Image>();
			handle = Go("FuelHandle");
			GameObject nozzle = Go("Handle", handle);
			nozzle.AddComponent<Animator>();
			InsertingFuel inserting = nozzle.AddComponent<InsertingFuel>();
			inserting.ForDisablingAndEnabling = new[] { ui };
			inserting.FuelBarObj = fuel.gameObject;
			// The handle starts hidden; the pump is expected to show it when the player arrives.
			handle.SetActive(false);
			pump = Go("Pump");
			pump.AddComponent<PatrolPump>().FuelHandle = handle;
		});
		Engine.Step();
		// Half a tank leaves room for the pump to fill.
		fuel.FuelBar.fillAmount = 0.5f;
		Enter(pump, body);
		Engine.Step();
		Assert.True(handle.activeSelf);
		Assert.True(PointsCollection.Brake);
		// After 2 s the nozzle's PressHandle animation has played and the driving UI is hidden. By
		// 10 s the tank is full, the stop flags are cleared, the UI is back and the handle is
		// hidden again.
		Engine.Run(2);
		Assert.Contains("Animator.Play PressHandle", Engine.Log);
		Assert.False(ui.activeSelf);
		Engine.Run(8);
		Assert.Equal(1, fuel.FuelBar.fillAmount);
		Assert.False(PointsCollection.Brake || RCCCarControllerV2.CarStop || FuelBarScript.FillFuel);
		Assert.True(ui.activeSelf);
		Assert.False(handle.activeSelf);
	}

	[Fact]
	public void CoinsAddEightyAndTheScoreCountsUpToThem()
	{
		PlayerPrefs.SetInt("Coins", 100);
		GameObject coin = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			coin = Go("Coin");
			coin.AddComponent<CoinScript>();
		});
		// An object without the Player tag collects nothing.
		Enter(coin, Go("Wheel"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelCoins"));
		Enter(coin, body);
		// The player adds 80 to both the level total (0 to 80) and the saved total (100 to 180),
		// plays the coin clip and hides the coin.
		Assert.Equal(80, PlayerPrefs.GetInt("LevelCoins"));
		Assert.Equal(180, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("PlayClipAtPoint Coin", Engine.Log);
		Assert.False(coin.activeSelf);

		// The second scene reads this LevelCoins value of 8 as the score to count up to.
		PlayerPrefs.SetInt("LevelCoins", 8);
		ScoreIncrement score = null;
		StarHandler stars = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			score = Go("Score").AddComponent<ScoreIncrement>();
			score.gameObject.AddComponent<AudioSource>();
			score.txt = Go("Text").AddComponent<Text>();
			score.Speed = 10;
			score.Stars = Go("Stars");
			score.Stars.SetActive(false);
			stars = score.Stars.AddComponent<StarHandler>();
			stars.Star2_Obj = Go("Star2");
			stars.Star3_Obj = Go("Star3");
			stars.Star2_Obj.SetActive(false);
			stars.Star3_Obj.SetActive(false);
		});
		// At half a second the display shows 4, the stars are hidden and the counting sound is on.
		// By 1.1 s it has stopped at 8, shown the stars and disabled the audio source.
		Engine.Run(0.5f);
		Assert.Equal("4", score.txt.text);
		Assert.False(score.Stars.activeSelf);
		Assert.True(score.GetComponent<AudioSource>().enabled);
		Engine.Run(0.6f);
		Assert.Equal("8", score.txt.text);
		Assert.True(score.Stars.activeSelf);
		Assert.False(score.GetComponent<AudioSource>().enabled);
		// With Star set to 2, Star2_Active shows its object while Star3_Active leaves the third
		// star hidden.
		StarHandler.Star = 2;
		stars.Star2_Active();
		stars.Star3_Active();
		Assert.True(stars.Star2_Obj.activeSelf);
		Assert.False(stars.Star3_Obj.activeSelf);
	}

	GameObject pickingPoint, touchToFill;
	FillRectangle bar;

	/// <summary>A picking point, and the tap-to-fill panel with its bar and its time-limit circle.</summary>
	void PickUpScene()
	{
		// Both static flags are set before loading, so the scene starts with voice on and Urdu
		// chosen.
		SoundEffectsHelper.RunVoice = true;
		SelectLanguage.Urdu = true;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			touchToFill = Go("TouchToFill");
			Fade(touchToFill);
			bar = Go("Bar", touchToFill).AddComponent<FillRectangle>();
			bar.Rectangle = bar.gameObject.AddComponent<Image>();
			bar.Rectangle.fillAmount = 0;
			bar.Speed = 25;
			GameObject circle = Go("Circle", Go("CirclePanel", touchToFill));
			FillingCircle limit = circle.AddComponent<FillingCircle>();
			limit.CircleImage = circle.AddComponent<Image>();
			limit.CircleImage.fillAmount = 0;
			limit.Speed = 0.2f;
			limit.Rectangle = bar.gameObject;
			bar.Circle = circle;
			// The tap panel is hidden until the picking point opens it.
			touchToFill.SetActive(false);
			// This RadiusTime circle sits under countdown, which DisablingCanvasAndGuiText shows
			// and hides.
			RadiusTime time = Go("Circle", countdown).AddComponent<RadiusTime>();
			time.CircleImage = time.gameObject.AddComponent<Image>();
			time.CircleImage.fillAmount = 0;
			pickingPoint = Go("PickingPoint");
			pickingPoint.tag = "PickingPoint";
			pickingPoint.AddComponent<RickshawPicking>().TouchToFill = touchToFill;
		});
		// One Step runs first. Then the point sees the player's body and the car sees the point;
		// the second entry also gives the point a BoxCollider.
		Engine.Step();
		Enter(pickingPoint, body);
		Enter(car, pickingPoint);
	}

	[Fact]
	public void PickingUpHoldsTheCarFillsTheBarThenGivesTheCarBack()
	{
		PickUpScene();
		// Arriving stops the car, hides the driving UI and switches to the front camera at once.
		Assert.True(PointsCollection.Brake);
		Assert.False(ui.activeSelf);
		Assert.True(frontCamera.activeSelf);
		// By 0.32 s the car is pinned in X and Z and the tap panel is showing.
		Engine.Run(0.32f);
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, car.GetComponent<Rigidbody>().constraints);
		Assert.True(touchToFill.activeSelf);

		// With Speed 25, one tap fills the bar to 0.5 and the second tap completes it. Completing
		// plays the voice once, hides the panel, resets bar and circle to 0, and shows the
		// countdown with CarStop set.
		Tap(0);
		Assert.Equal(0.5f, bar.Rectangle.fillAmount, 3);
		Tap(0);
		Assert.Equal(1, Count("PlayClipAtPoint Voice"));
		Assert.False(touchToFill.activeSelf);
		Assert.Equal(0, bar.Rectangle.fillAmount);
		Assert.Equal(0, bar.Circle.GetComponent<Image>().fillAmount);
		Assert.True(countdown.activeSelf);
		Assert.True(RCCCarControllerV2.CarStop);
		// The countdown is gone after 1.1 s. Five seconds later the UI, camera, constraints and
		// flags are restored and the radio is back at full volume.
		Engine.Run(1.1f);
		Assert.False(countdown.activeSelf);
		Engine.Run(5);
		Assert.True(ui.activeSelf);
		Assert.False(frontCamera.activeSelf);
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Assert.False(PointsCollection.Brake || RCCCarControllerV2.CarStop);
		Assert.Equal(1, GameObject.Find("Radio").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void IdlingAtThePickUpRunsOutTheCircleAndEndsTheGame()
	{
		PickUpScene();
		// With no taps, the radio is turned down to 0.1 by 2 s.
		Engine.Run(2);
		Assert.Equal(0.1f, GameObject.Find("Radio").GetComponent<AudioSource>().volume);
		// At 5.4 s the time-limit circle has run out. The car is released, the circle panel is
		// destroyed or inactive (Find skips inactive objects), and the panel's fade is on. 2.5 s
		// later game over names the passenger.
		Engine.Run(3.4f);
		Assert.True(ui.activeSelf);
		Assert.False(PointsCollection.Brake);
		Assert.False(GameObject.Find("CirclePanel") != null);
		Assert.True(touchToFill.GetComponent<FadeScript>().enabled);
		Engine.Run(2.5f);
		Assert.Equal("Passenger not sit in your Chingchi", Reason);
	}

	[Fact]
	public void PassengersWalkOutAtTheDroppingPointAsManyAsItAsks()
	{
		GameObject point = null, outside = null, seated = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			PassengerInfo info = car.AddComponent<PassengerInfo>();
			info.Passenger = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				info.Passenger[i] = Go("Passenger" + i);
				info.Passenger[i].AddComponent<PathFollow>().speed = 10;
			}
			outside = Go("OutSidePoint");
			seated = Go("SeatedPassenger");
			// Five paths sit 10 apart on x. Each has a Door at the path itself and an Away point 5
			// ahead on z, and each seat type has five seats.
			for (int i = 0; i < 5; i++)
			{
				GameObject path = Go("Path" + i, outside);
				path.transform.position = new Vector3(10 * i, 0, 0);
				Go("Door", path);
				Go("Away", path).transform.localPosition = new Vector3(0, 0, 5);
				GameObject type = Go("Type" + i, seated);
				for (int seat = 0; seat < 5; seat++)
					Go("Seat" + seat, type);
			}
			info.OutSidePoint = outside;
			info.SeatedPassenger = seated;
			point = Go("DroppingPoint");
			point.tag = "DroppingPoint";
			// The point asks for one passenger, so only the first of the two seated passengers is
			// expected to leave.
			point.AddComponent<HowMuchPassengerYouHaveToDrop>().NumberOfPassenter = 1;
		});
		Engine.Step();
		// Slot 0 holds seat 0 and slot 1 holds seat 2. These static arrays are filled after the
		// first Step, once the scene has started.
		PassengerInfo.SittingPoint[0] = 0;
		PassengerInfo.PassengerType[0] = "Civilian";
		PassengerInfo.SittingPoint[1] = 2;
		PassengerInfo.PassengerType[1] = "Oldguy";
		// The car sees the point first, which gives the point a BoxCollider. The point then sees
		// the body and is expected to disable that collider.
		Enter(car, point);
		Enter(point, body);
		Assert.True(PointsCollection.Brake);
		Assert.True(countdown.activeSelf);
		Assert.False(point.GetComponent<BoxCollider>().enabled);
		// By 0.72 s the car is pinned. By 2.02 s Passenger1(Clone) stands at Path0's Door, seat 0
		// of type 0 is empty, seat 2 of type 2 still shows, and slot 0 reads -1.
		Engine.Run(0.72f);
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, car.GetComponent<Rigidbody>().constraints);
		Engine.Run(1.3f);
		GameObject walker = GameObject.Find("Passenger1(Clone)");
		Assert.Equal(outside.transform.GetChild(0).GetChild(0).position, walker.transform.position);
		Assert.False(seated.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
		Assert.Null(GameObject.Find("Passenger2(Clone)"));
		Assert.True(seated.transform.GetChild(2).GetChild(2).gameObject.activeSelf);
		Assert.Equal(new[] { -1, 2 }, PassengerInfo.SittingPoint.Take(2));
		// At speed 10 the walker covers the 5 units from Door to Away within the next second,
		// ending at (0,0,5).
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 0, 5), walker.transform.position);
		// Three seconds later the car is released and the UI is back.
		Engine.Run(3);
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Assert.False(PointsCollection.Brake);
		Assert.True(ui.activeSelf);
	}

	[Fact]
	public void ReachingThePointUnlocksTheNextLevel()
	{
		GameObject point = null, marker = null;
		PointsCollection points = null;
		// Kept as a delegate so the same scene can load twice with different saved levels.
		Action build = () =>
		{
			Common();
			points = Go("Points").AddComponent<PointsCollection>();
			points.LevelComplete = Go("LevelComplete");
			points.LevelComplete.SetActive(false);
			point = Go("Point", points.gameObject);
			point.AddComponent<PointCollision>();
			marker = Go("Marker", point);
			points.Points = new[] { point };
		};
		// With level 2 saved and level 3 played, reaching the point should save 3.
		PlayerPrefs.SetInt("WhichLevel", 2);
		PlayerPrefs.SetInt("LevelSelected", 3);
		Engine.Load("Chingchi_Loder", build);
		Engine.Step();
		// A non-player object leaves Index at 0. The body moves it to 1, destroys ui (it now
		// compares equal to null) and hides the point's marker.
		Enter(point, Go("Stone"));
		Assert.Equal(0, PointsCollection.Index);
		Enter(point, body);
		Assert.Equal(1, PointsCollection.Index);
		Assert.True(ui == null);
		Assert.False(marker.activeSelf);
		// After 2.02 s the saved level is 3 and the complete panel is up. The point, countdown and
		// radio are gone, and the car is frozen on every axis.
		Engine.Run(2.02f);
		Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel"));
		Assert.True(points.LevelComplete.activeSelf);
		Assert.False(point.activeSelf || countdown.activeSelf || GameObject.Find("Radio") != null);
		Assert.True(PointsCollection.Brake);
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);

		// Replaying level 1 does not lower the saved level; it stays 3.
		PlayerPrefs.SetInt("LevelSelected", 1);
		Engine.Load("Chingchi_Loder", build);
		Engine.Step();
		Enter(point, body);
		Engine.Run(2.02f);
		Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel"));
	}

	[Fact]
	public void GameOverNamesItsReasonAndShowsOneAd()
	{
		// OnlyOnce is set and both ads are fetched, so the test can count how many shows the seven
		// game overs cause.
		FadeScript.OnlyOnce = true;
		Heyzap.HZVideoAd.fetch();
		Heyzap.HZInterstitialAd.fetch();
		// Each row gives the fading object's name, its tag and the expected reason; the Terrain
		// row expects no reason.
		foreach (string[] c in new[] {
			new[] { "FillImage", "Untagged", "No More Fuel in Jeep" },
			new[] { "ChingchiToOnTheGround", "Untagged", "You Drop the Passenger" },
			new[] { "Lake", "Water", "Chingchi is in the Water." },
			new[] { "Chingchi", "Player", "Chingchi Crashed" },
			new[] { "TouchToFill", "Untagged", "Passenger not sit in your Chingchi" },
			new[] { "Timer", "Untagged", "You Drop the Package" },
			new[] { "Ground", "Terrain", "" } })
		{
			GameObject faded = null;
			Engine.Load("Chingchi_Loder", () =>
			{
				Common();
				faded = Go(c[0]);
				faded.tag = c[1];
				Fade(faded).enabled = true;
			});
			// The game-over panel is still hidden at 2.2 s and showing at 2.5 s, with the faded
			// object itself inactive.
			Engine.Run(2.2f);
			Assert.False(gameOver.activeSelf);
			Engine.Run(0.3f);
			Assert.True(gameOver.activeSelf);
			Assert.False(faded.activeSelf);
			Assert.Equal(c[2], Reason);
			// A non-empty reason shows the reason label and hides the map; with an empty reason
			// these are not both true.
			Assert.Equal(c[2] != "", reason.activeSelf && !map.activeSelf);
		}
		// Across seven game overs the video ad is shown once and the interstitial never.
		Assert.Equal(1, Count("HZVideoAd.Show"));
		Assert.Equal(0, Count("HZInterstitialAd.Show"));
	}

	[Fact]
	public void WaterTrafficAndTheSeaStartTheFade()
	{
		GameObject water = null, traffic = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			// The car's fade stays off so the test can see the car's own water trigger turn it on.
			Fade(car).enabled = false;
			car.AddComponent<PassengerInfo>();
			Fade(body);
			body.AddComponent<TrafficCollision>();
			water = Go("Water");
			water.tag = "Water";
			Fade(water);
			water.AddComponent<CollissionWithWater>();
			traffic = Go("Bus");
			traffic.tag = "Traffic";
			traffic.AddComponent<PathFollow>();
			traffic.AddComponent<BoxCollider>().isTrigger = true;
		});
		Engine.Step();
		// A stone in the water does nothing. The body starts the water's fade and clears RunSound,
		// and the car entering the water starts the car's fade.
		Enter(water, Go("Stone"));
		Assert.False(water.GetComponent<FadeScript>().enabled);
		Enter(water, body);
		Assert.True(water.GetComponent<FadeScript>().enabled);
		Assert.False(RCCCarControllerV2.RunSound);
		Enter(car, water);
		Assert.True(car.GetComponent<FadeScript>().enabled);
		// Hitting traffic starts the body's fade and turns the bus into a physics body: its path
		// following stops, it gets a Rigidbody and its collider stops being a trigger.
		Enter(body, traffic);
		Assert.True(body.GetComponent<FadeScript>().enabled);
		Assert.False(traffic.GetComponent<PathFollow>().enabled);
		Assert.NotNull(traffic.GetComponent<Rigidbody>());
		Assert.False(traffic.GetComponent<BoxCollider>().isTrigger);
	}

	[Fact]
	public void TippedRickshawDropsItsPassengersAsRagdolls()
	{
		GameObject checker = null, rider = null, limb = null, ground = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			checker = Go("CheckingChingchiOnTheGroundOrNot");
			Fade(checker);
			GameObject passengers = Go("Passengers");
			checker.AddComponent<CheckingChingchiOnTheGroundOrNot>().Passenger = passengers;
			rider = Go("Rider", Go("Seats", passengers));
			limb = Go("Limb", rider);
			limb.layer = 13;
			limb.AddComponent<Rigidbody>();
			limb.AddComponent<BoxCollider>();
			rider.AddComponent<RagdollHandler>();
			ground = Go("Road");
			ground.layer = 12;
		});
		// Checked right after Load: the ragdoll starts with kinematic bodies and trigger
		// colliders.
		Assert.True(limb.GetComponent<Rigidbody>().isKinematic && limb.GetComponent<Collider>().isTrigger);
		Engine.Step();
		// Leaving the ground and touching it again within one second cancels the tip, so 2.5 s
		// after leaving the rider is still seated.
		Enter(checker, ground, "OnTriggerExit");
		Engine.Run(1);
		Enter(checker, ground, "OnTriggerStay");
		Engine.Run(1.5f);
		Assert.True(rider.transform.parent != null);

		// Staying off the ground for 2.04 s turns the limbs into physics bodies and unparents the
		// rider. 4.5 s later game over names the dropped passenger and the rider is destroyed.
		Enter(checker, ground, "OnTriggerExit");
		Engine.Run(2.04f);
		Assert.False(limb.GetComponent<Rigidbody>().isKinematic || limb.GetComponent<Collider>().isTrigger);
		Assert.Null(rider.transform.parent);
		Engine.Run(4.5f);
		Assert.True(gameOver.activeSelf);
		Assert.Equal("You Drop the Passenger", Reason);
		Assert.True(rider == null);
	}

	[Fact]
	public void TrafficDrivesOnceSeenAndIsRemoved()
	{
		GameObject bus = null, mesh = null, car2 = null, trigger = null, destroyer = null, lorry = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			GameObject road = Go("Road");
			Go("Stop", road).transform.position = new Vector3(0, 0, 10);
			bus = Go("Bus");
			PathFollow follow = bus.AddComponent<PathFollow>();
			follow.enabled = false;
			follow.speed = 5;
			follow.currentPoint = 1;
			follow.PathFolder = road.transform;
			// GetComponentsInChildren lists the road itself first and Stop second, so currentPoint
			// 1 aims the bus at Stop, at z 10.
			follow.path = road.transform.GetComponentsInChildren<Transform>();
			mesh = Go("Mesh", Go("Model", bus));
			mesh.AddComponent<EnablePathFollow>();
			car2 = Go("Car");
			trigger = Go("Trigger", Go("Model", car2));
			trigger.AddComponent<DestroyTraffic>();
			destroyer = Go("TrafficDestroyer");
			destroyer.AddComponent<TrafficeDestroyer>();
			lorry = Go("Lorry");
			lorry.layer = 16;
		});
		// While its PathFollow is disabled, the bus stays at z 0.
		Engine.Run(1);
		Assert.Equal(0, bus.transform.position.z);
		// Becoming visible enables following, and at speed 5 one second moves the bus to z 5.
		// Becoming invisible destroys the bus.
		mesh.SendMessage("OnBecameVisible");
		Engine.Run(1);
		Assert.Equal(5, bus.transform.position.z, 3);
		mesh.SendMessage("OnBecameInvisible");
		Assert.True(bus == null);

		// The trigger ignores a stone but destroys its whole car, the trigger's grandparent, when
		// the body enters.
		Enter(trigger, Go("Stone"));
		Assert.True(car2 != null);
		Enter(trigger, body);
		Assert.True(car2 == null);
		// The destroyer leaves the player's body alone but destroys the lorry on layer 16.
		Enter(destroyer, body);
		Assert.True(body != null);
		Enter(destroyer, lorry);
		Assert.True(lorry == null);
	}

	[Fact]
	public void SteeringModesSettingsPauseAndLights()
	{
		ButtonScript buttons = null;
		GameObject car2 = null, light1 = null, light2 = null;
		Sprite click = Asset<Sprite>("Click"), plain = Asset<Sprite>("Plain");
		Engine.Load("Chingchi_Loder", () =>
		{
			car2 = Go("Car2");
			car2.AddComponent<RCCCarControllerV2>();
			Common();
			buttons = Go("Buttons").AddComponent<ButtonScript>();
			buttons.CanvasObj = Go("SettingCanvas");
			Go("SettingPanel", buttons.CanvasObj).AddComponent<Animator>();
			buttons.RCCCanvas = Go("RCCCanvas");
			buttons.QuitCanvas = Go("QuitCanvas");
			buttons.TruckControllerScript = new[] { car, car2 };
			light1 = Go("Light1");
			light2 = Go("Light2");
			light2.SetActive(false);
			buttons.TruckFrontLights = new[] { light1, light2 };
			buttons.LightButton = Go("Light");
			buttons.LightButton.AddComponent<Image>().sprite = plain;
			buttons.ClickTexture = click;
			buttons.DefaultTexture = plain;
		});
		Engine.Step();
		// Reads both controllers afresh on each call, after the buttons have changed them.
		Func<RCCCarControllerV2[]> cars = () => new[] { car, car2 }.Select(c => c.GetComponent<RCCCarControllerV2>()).ToArray();
		// Choosing a mode sets it on every car in TruckControllerScript and closes the setting
		// canvas.
		buttons.SteeringControl();
		Assert.All(cars(), c => Assert.True(c.steeringWheelControl && !c.useAccelerometerForSteer));
		Assert.False(buttons.CanvasObj.activeSelf);
		buttons.TiltControl();
		Assert.All(cars(), c => Assert.True(!c.steeringWheelControl && c.useAccelerometerForSteer));

		// Opening settings pauses in stages. At once the panel animates, the car is frozen in
		// position and the radio is gone. After 1.02 s both steering modes are off, and after
		// another second the time scale is 0.
		buttons.SettingButton();
		Assert.True(buttons.CanvasObj.activeSelf && CanvasHandler.Setting_bool);
		Assert.Contains("Animator.Play SeetingPanelAnimation", Engine.Log);
		Assert.Equal(RigidbodyConstraints.FreezePosition, car.GetComponent<Rigidbody>().constraints);
		Assert.False(GameObject.Find("Radio") != null);
		Engine.Run(1.02f);
		Assert.All(cars(), c => Assert.False(c.steeringWheelControl || c.useAccelerometerForSteer));
		Engine.Run(1);
		Assert.Equal(0, Time.timeScale);
		// ButtonControl resumes: time scale back to 1, car free, radio back.
		buttons.ButtonControl();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Assert.True(GameObject.Find("Radio") != null);

		// Choosing tilt 1.5 s after opening settings leaves time running a second later. Choosing
		// steering right after opening leaves the car free and the radio on.
		buttons.SettingButton();
		Engine.Run(1.5f);
		buttons.TiltControl();
		Engine.Run(1);
		Assert.Equal(1, Time.timeScale);
		buttons.SettingButton();
		buttons.SteeringControl();
		Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints);
		Assert.True(GameObject.Find("Radio") != null);

		// The light toggle also closes an open setting panel: it hides the canvas's first child
		// and clears Setting_bool.
		buttons.CanvasObj.SetActive(true);
		CanvasHandler.Setting_bool = true;
		// Each press flips every light (light1 off, light2 on) and shows the click sprite; a
		// second press restores the plain sprite.
		buttons.TruckLight_On_Off();
		Assert.Same(click, buttons.LightButton.GetComponent<Image>().sprite);
		Assert.False(light1.activeSelf);
		Assert.True(light2.activeSelf);
		Assert.False(buttons.CanvasObj.transform.GetChild(0).gameObject.activeSelf || CanvasHandler.Setting_bool);
		buttons.TruckLight_On_Off();
		Assert.Same(plain, buttons.LightButton.GetComponent<Image>().sprite);

		buttons.RCCCanvas.SetActive(false);
		RCCCarControllerV2.RunSound = false;
		// No closes the quit canvas and restores the pedals and engine sound. Quit leaves a "Quit"
		// line in the log.
		buttons.No();
		Assert.True(buttons.RCCCanvas.activeSelf && RCCCarControllerV2.RunSound);
		Assert.False(buttons.QuitCanvas.activeSelf);
		buttons.Quit();
		Assert.Contains("Quit", Engine.Log);
	}

	[Fact]
	public void SteeringToggleIsForcedOffUntilTapped()
	{
		GameObject[] cars = new GameObject[3];
		GUITexture toggle = null;
		Texture plain = Asset<Texture>("Plain");
		Engine.Load("Chingchi_Loder", () =>
		{
			for (int i = 0; i < 3; i++)
				cars[i] = Go("Car" + i);
			foreach (GameObject c in cars)
				c.AddComponent<RCCCarControllerV2>().steeringWheelControl = true;
			toggle = Button(Go("Toggle"), 0);
			toggle.texture = plain;
			ChangeControl change = toggle.gameObject.AddComponent<ChangeControl>();
			change.Car1 = cars[0];
			change.Car2 = cars[1];
			change.Car3 = cars[2];
			change.ClickTexture = Asset<Texture>("Click");
		});
		// All three cars start with steeringWheelControl true, and the first Step is expected to
		// clear it.
		Engine.Step();
		Func<bool[]> wheels = () => cars.Select(c => c.GetComponent<RCCCarControllerV2>().steeringWheelControl).ToArray();
		Assert.Equal(new[] { false, false, false }, wheels());
		// Each tap flips all three cars and the toggle's texture; the first tap also sets
		// ResumeButton.
		Tap(0);
		Assert.Equal(new[] { true, true, true }, wheels());
		Assert.Same(toggle.gameObject.GetComponent<ChangeControl>().ClickTexture, toggle.texture);
		Assert.True(ChangeControl.ResumeButton);
		Tap(0);
		Assert.Equal(new[] { false, false, false }, wheels());
		Assert.Same(plain, toggle.texture);
		// Cleared so the static flag does not carry into later tests.
		ChangeControl.ResumeButton = false;
	}

	[Fact]
	public void PanelsFollowTheFlagsAndKeysAndTheUiWaitsForTheStartButton()
	{
		CanvasHandler panels = null;
		GameObject hud = null, rcc = null, minimap = null, startPanel = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			panels = Go("Canvases").AddComponent<CanvasHandler>();
			foreach (string name in new[] { "GameComplete", "GameOver", "Quit", "Setting" })
			{
				GameObject panel = Go(name);
				panel.SetActive(false);
				typeof(CanvasHandler).GetField(name).SetValue(panels, panel);
			}
			hud = Go("Hud");
			panels.CanvasesWhichYouWantToDisable = new[] { hud };
			rcc = Go("RCCCanvas");
			Go("Gas", rcc).AddComponent<Image>();
			Go("Handbrake", rcc).AddComponent<Image>();
			minimap = Go("Minimap");
			startPanel = Go("StartPanel");
			GameObject start = Go("Start", startPanel);
			Button(start, 0);
			EnableAndDisableCanvas wait = start.AddComponent<EnableAndDisableCanvas>();
			wait.CanvasObj = new[] { rcc, minimap };
			wait.Trucks = new[] { car };
		});
		// Set before the first Step, so the scene starts paused with the setting flag up.
		Time.timeScale = 0;
		CanvasHandler.Setting_bool = true;
		Engine.Step();
		// While waiting for Start, the setting panel shows, the minimap is hidden, the pedals show
		// with Gas's image off, and the car's body is kinematic.
		Assert.True(panels.Setting.activeSelf);
		Assert.False(minimap.activeSelf);
		Assert.True(rcc.activeSelf);
		Assert.False(rcc.transform.GetChild(0).GetComponent<Image>().enabled);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);

		// A press and release at (10,10) around one Step presses Start. Time resumes, the minimap
		// and Gas appear, Handbrake stays off, the start panel closes and the car is no longer
		// kinematic.
		Engine.Mouse(new Vector3(10, 10, 0), true);
		Engine.Step();
		Engine.Mouse(new Vector3(10, 10, 0), false);
		Assert.Equal(1, Time.timeScale);
		Assert.True(minimap.activeSelf);
		Assert.True(rcc.transform.GetChild(0).GetComponent<Image>().enabled);
		Assert.False(rcc.transform.GetChild(1).GetComponent<Image>().enabled);
		Assert.False(startPanel.activeSelf);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);

		// G opens the quit panel with the hud still shown. C opens the game-complete panel and
		// hides the hud, and GameOver_bool opens the game-over panel.
		Engine.Key(KeyCode.G, true);
		Engine.Step();
		Engine.Key(KeyCode.G, false);
		Assert.True(panels.Quit.activeSelf && hud.activeSelf);
		Engine.Key(KeyCode.C, true);
		Engine.Step();
		Assert.True(panels.GameComplete.activeSelf);
		Assert.False(hud.activeSelf);
		CanvasHandler.GameOver_bool = true;
		Engine.Step();
		Assert.True(panels.GameOver.activeSelf);
	}

	/// <summary>Chooses car 2 in car selection, as the player does, with the 1000 coins that unlock it.</summary>
	static void ChooseCarTwo()
	{
		PlayerPrefs.SetInt("Coins", 1000);
		Engine.Load("CarSelection", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			GameObject choose = Go("Select");
			Button(choose, 0);
			SelectCar select = choose.AddComponent<SelectCar>();
			select.LockText = Go("LockText");
			select.LevelSelectCanvas = Go("Canvas");
			select.LevelSelectCube = Go("Cube");
			select.LanguageSelection = Go("Language");
		});
		Engine.Step();
		// Set after the first Step and just before the tap, so the selection reads counter 1;
		// later scenes expect the second car.
		Button_Which_Show_Car_OneByOne.CounterForCar = 1;
		Tap(0);
	}

	[Fact]
	public void CameraButtonsCycleTheChosenCarsViews()
	{
		ChooseCarTwo();
		ButtonScript buttons = null;
		CameraViewHandlingButton views = null;
		GameObject[] cars = new GameObject[3];
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			buttons = Go("Buttons").AddComponent<ButtonScript>();
			buttons.RussianCamera = Enumerable.Range(0, 5).Select(i => Go("Russian" + i)).ToArray();
			GameObject cameraButton = Go("CameraButton");
			Button(cameraButton, 0);
			views = cameraButton.AddComponent<CameraViewHandlingButton>();
			views.Map = map;
			foreach (string name in new[] { "RCC_Camera2", "SteeringBodyCamera2", "Engine_Camera2", "FullBodyCamera2", "SteeringCamera2" })
				typeof(CameraViewHandlingButton).GetField(name).SetValue(views, Go(name));
			ShownCar(cars);
		});
		Engine.Step();
		Assert.Equal(new[] { false, true, false }, cars.Select(c => c.activeSelf));
		// Each press moves to the next of the five views and wraps around: presses 1 to 5 show
		// views 1, 2, 3, 4 and then 0 (press % 5).
		for (int press = 1; press <= 5; press++)
		{
			buttons.Camera();
			Assert.Equal(Enumerable.Range(0, 5).Select(i => i == press % 5), buttons.RussianCamera.Select(c => c.activeSelf));
		}
		// A touch at (10,10) cycles the second car's views: SteeringBodyCamera2 first, then
		// Engine_Camera2, with the others off.
		Engine.Touch(new Vector2(10, 10));
		Engine.Step();
		Assert.True(views.SteeringBodyCamera2.activeSelf);
		Assert.False(views.RCC_Camera2.activeSelf || views.Engine_Camera2.activeSelf || views.FullBodyCamera2.activeSelf || views.SteeringCamera2.activeSelf);
		Engine.Touch(new Vector2(10, 10));
		Engine.Step();
		Assert.True(views.Engine_Camera2.activeSelf);
		Assert.False(views.SteeringBodyCamera2.activeSelf);
	}

	[Fact]
	public void NitroFillsShowsTheChosenCarsFlameThenDrains()
	{
		ChooseCarTwo();
		NitroButton_Manager nitro = null;
		MonoBehaviour blur = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			nitro = Go("Nitro").AddComponent<NitroButton_Manager>();
			// One second of use before the bar is full.
			nitro.time = 1;
			nitro.NitroFill = Go("Fill").AddComponent<Image>();
			nitro.NitroObject_Car1 = Go("Flame1");
			nitro.NitroObject_Car2 = Go("Flame2");
			nitro.NitroObject_Car3 = Go("Flame3");
			nitro.NitroSound = Go("NitroSound");
			foreach (GameObject g in new[] { nitro.NitroObject_Car1, nitro.NitroObject_Car2, nitro.NitroObject_Car3, nitro.NitroSound })
				g.SetActive(false);
			nitro.CameraBlurEffect = Go("Camera");
			nitro.CameraBlurEffect.AddComponent<LoadAdds>();
			nitro.CameraBlurEffect.AddComponent<LoadingAdds>();
			// The behaviour on the camera object whose enabled flag the nitro toggles.
			blur = nitro.CameraBlurEffect.AddComponent<StagesLockUnLockScript>();
			blur.enabled = false;
		});
		Engine.Step();
		Assert.Equal(0, nitro.NitroFill.fillAmount);
		// Pressing nitro shows only the second car's flame, because car two was chosen, plus the
		// sound and the camera behaviour.
		nitro.NitroButtonIsPressed();
		Engine.Step();
		Assert.True(nitro.NitroObject_Car2.activeSelf && nitro.NitroSound.activeSelf && blur.enabled);
		Assert.False(nitro.NitroObject_Car1.activeSelf || nitro.NitroObject_Car3.activeSelf);
		// After one second the bar is full and the flame, sound, camera behaviour and UseNitro are
		// off. It then drains to about 0.5 at half a second and to 0 by 1.1 s, when RunNitro is
		// set.
		Engine.Run(1);
		Assert.Equal(1, nitro.NitroFill.fillAmount);
		Assert.False(nitro.NitroObject_Car2.activeSelf || nitro.NitroSound.activeSelf || blur.enabled || NitroButton_Manager.UseNitro);
		Engine.Run(0.5f);
		Assert.Equal(0.5f, nitro.NitroFill.fillAmount, 1);
		Assert.False(NitroButton_Manager.RunNitro);
		Engine.Run(0.6f);
		Assert.Equal(0, nitro.NitroFill.fillAmount);
		Assert.True(NitroButton_Manager.RunNitro);
	}

	[Fact]
	public void RadioPlaysWhenSilentAndSoundsAreGated()
	{
		// Both static flags start on, so the test can see the radio clear RunSound.
		SoundEffectsHelper.RunVoice = true;
		RCCCarControllerV2.RunSound = true;
		AudioSource radio = null;
		SoundEffectsHelper sounds = null;
		GameObject target = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			radio = Go("Radio").AddComponent<AudioSource>();
			radio.gameObject.AddComponent<Radio>().MusicClips = new[] { Asset<AudioClip>("Song1"), Asset<AudioClip>("Song2") };
			sounds = Go("Sounds").AddComponent<SoundEffectsHelper>();
			foreach (string name in new[] { "ButtonClick", "Coin", "Voice1", "Voice2" })
				typeof(SoundEffectsHelper).GetField(name).SetValue(sounds, Asset<AudioClip>(name));
			Go("Mute").AddComponent<OffSound>();
			GameObject emitter = Go("Emitter");
			Go("Horn").AddComponent<Horn>().RayCastObj = new[] { emitter };
			target = Go("Rickshaw");
			target.transform.position = new Vector3(0, 0, 10);
			target.AddComponent<BoxCollider>();
			target.AddComponent<PathFollow>();
		});
		// The first Step starts one of the two songs and clears RunSound. Stopping the song makes
		// the next Step play one again.
		Engine.Step();
		Assert.True(radio.isPlaying);
		Assert.StartsWith("Song", radio.clip.name);
		radio.Stop();
		Engine.Step();
		Assert.True(radio.isPlaying);
		Assert.False(RCCCarControllerV2.RunSound);

		// Voice2 is logged 1 s after Voice1, but a second Voice2 0.82 s later is not, so the log
		// holds exactly these four clips in this order.
		sounds.ButtonClickSoundEffect();
		sounds.CoinEffect();
		sounds.Voice1Effect();
		Engine.Run(1);
		sounds.Voice2Effect();
		Engine.Run(0.82f);
		sounds.Voice2Effect();
		Assert.Equal(new[] { "PlayClipAtPoint ButtonClick", "PlayClipAtPoint Coin", "PlayClipAtPoint Voice1", "PlayClipAtPoint Voice2" },
			Engine.Log.Where(l => l.StartsWith("PlayClipAtPoint")));

		// With the rickshaw active, pressing Z logs no "NO"; after it is deactivated, pressing Z
		// does.
		Engine.Key(KeyCode.Z, true);
		Engine.Step();
		Engine.Key(KeyCode.Z, false);
		Engine.Step();
		Assert.DoesNotContain("NO", Engine.Log);
		target.SetActive(false);
		Engine.Key(KeyCode.Z, true);
		Engine.Step();
		Assert.Contains("NO", Engine.Log);
	}

	[Fact]
	public void WheelsRaiseSandAndTyresFollowTheWheel()
	{
		GameObject rearWheel = null, frontWheel = null, sand = null, emitterSand = null, sandBox = null, handle = null, tyre = null, rim = null, wheel = null;
		KunaiRotation spinner = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			sand = Go("Sand");
			sand.SetActive(false);
			rearWheel = Go("Whl HD RL");
			rearWheel.AddComponent<WheelCollisionParticle>().SandParticle = sand;
			frontWheel = Go("Whl HD FR");
			frontWheel.AddComponent<WheelCollisionParticle>().SandParticle = sand;
			emitterSand = Go("EmitterSand");
			raycastEmiiterForCheckingRoad emitter = Go("Emitter").AddComponent<raycastEmiiterForCheckingRoad>();
			// Mask bit 9 matches the desert's layer 9.
			emitter.LM = 1 << 9;
			emitter.SandParticle = emitter.SandParticle2 = emitterSand;
			sandBox = Go("Desert");
			sandBox.layer = 9;
			sandBox.transform.position = new Vector3(0, 0, 20);
			sandBox.AddComponent<BoxCollider>();
			wheel = Go("Wheel");
			wheel.transform.eulerAngles = new Vector3(40, 0, 0);
			GameObject front = Go("Front");
			front.transform.eulerAngles = new Vector3(0, 30, 0);
			handle = Go("FrontHandle", front);
			tyre = Go("Tyre", front);
			rim = Go("Rim");
			foreach (GameObject g in new[] { handle, tyre, rim })
				g.AddComponent<TyreRotation>().Tyre = wheel;
			spinner = Go("Kunai").AddComponent<KunaiRotation>();
			spinner.ySpeed = 90;
		});
		// Set after Load so the test can see TyreRotation overwrite it.
		handle.transform.localEulerAngles = new Vector3(10, 20, 30);
		GameObject road = Go("Road");
		// Only the rear wheel on the desert raises sand. The front wheel and the plain road do
		// not, and leaving the desert hides the sand again.
		Enter(frontWheel, sandBox, "OnTriggerStay");
		Enter(rearWheel, road, "OnTriggerStay");
		Assert.False(sand.activeSelf);
		Enter(rearWheel, sandBox, "OnTriggerStay");
		Assert.True(sand.activeSelf);
		Enter(rearWheel, sandBox, "OnTriggerExit");
		Assert.False(sand.activeSelf);

		// After one second the emitter's sand shows and the handle keeps only its local y of 20.
		// The tyre takes the wheel's 40 x locally under the turned Front, the unparented rim takes
		// it in world space, and the spinner at 90 per second reaches 90.
		Engine.Run(1);
		Assert.True(emitterSand.activeSelf);
		Assert.Equal(new Vector3(0, 20, 0), handle.transform.localEulerAngles);
		Assert.Equal(40, tyre.transform.localEulerAngles.x, 2);
		Assert.Equal(0, tyre.transform.localEulerAngles.y, 2);
		Assert.Equal(40, rim.transform.eulerAngles.x, 2);
		Assert.Equal(90, spinner.transform.eulerAngles.y, 1);
		// Moving the desert to layer 0 takes it out of the mask, and the sand turns off on the
		// next Step.
		sandBox.layer = 0;
		Engine.Step();
		Assert.False(emitterSand.activeSelf);
	}

	[Fact]
	public void LightsJeepsAndRoadsTakeTheirLooks()
	{
		Material jeepPaint = Asset<Material>("Jeep");
		GameObject red = null, yellow = null, jeep = null, road = null, surface = null, alpha = null;
		Texture roadTexture = Asset<Texture>("Asphalt");
		Engine.Load("Chingchi_Loder", () =>
		{
			red = Go("BackLight");
			red.AddComponent<MeshRenderer>();
			ChangingMeshBackLight_Color both = red.AddComponent<ChangingMeshBackLight_Color>();
			// With both flags set, the light is expected to end up red.
			both.Red = both.Yellow = true;
			yellow = Go("Indicator");
			yellow.AddComponent<MeshRenderer>();
			yellow.AddComponent<ChangingMeshBackLight_Color>().Yellow = true;
			jeep = Go("Paint", Go("Jeep4"));
			jeep.AddComponent<ChangingShaderColor>().sha = jeepPaint;
			road = Go("Road");
			road.AddComponent<MeshRenderer>();
			road.AddComponent<SettingTexture>().RoadTex = roadTexture;
			foreach (int type in new[] { 0, 1 })
			{
				GameObject marker = Go("Marker" + type);
				MarkerScript settings = marker.AddComponent<MarkerScript>();
				settings.objectScript.materialType = type;
				settings.objectScript.surfaceOpacity = 0.4f;
				GameObject mesh = Go("Surface", marker);
				mesh.AddComponent<MeshRenderer>();
				mesh.AddComponent<SurfaceScript>();
				if (type == 0)
					surface = mesh;
				else
					alpha = mesh;
			}
		});
		Engine.Step();
		Assert.Equal(Color.red, red.GetComponent<MeshRenderer>().material.color);
		Assert.Equal(Color.yellow, yellow.GetComponent<MeshRenderer>().material.color);
		// The paint material is recoloured and the script disables itself.
		Assert.True(jeepPaint.color == new Color32(83, 83, 161, 1));
		Assert.False(jeep.GetComponent<ChangingShaderColor>().enabled);
		Assert.Same(roadTexture, road.GetComponent<Renderer>().material.GetTexture("_MainTex"));
		// Material type 0 gives a surfaceMaterial copy and type 1 a surfaceAlphaMaterial copy
		// whose alpha takes surfaceOpacity 0.4.
		Assert.Equal("surfaceMaterial(Clone)", surface.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.Equal("surfaceAlphaMaterial(Clone)", alpha.GetComponent<MeshRenderer>().sharedMaterial.name);
		Assert.Equal(0.4f, alpha.GetComponent<MeshRenderer>().sharedMaterial.color.a);
	}

	[Fact]
	public void SceneHelpersPlaceEffectsAnimateAndHide()
	{
		ParticleScript particles = null;
		GameObject barrier = null, model = null, other = null, mapRoot = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			particles = Go("Particles").AddComponent<ParticleScript>();
			particles.WaterDropEffect = Go("Splash");
			particles.FireWorks = Go("FireWorks");
			barrier = Go("Barrier");
			barrier.AddComponent<Animator>().enabled = false;
			Go("Gate").AddComponent<RunBarrierAnimation>().BarrierAnimation = barrier;
			model = Go("Model");
			model.AddComponent<MeshRenderer>();
			model.AddComponent<ModelBecomeVisible>();
			other = Go("Other");
			Go("Hider").AddComponent<GameObjectAcitve>().DisableGameObj = other;
			mapRoot = Go("Map");
			Go("Road", mapRoot).SetActive(false);
			mapRoot.AddComponent<EnableMap>();
		});
		// EnableMap has activated its child during Load.
		Assert.True(mapRoot.transform.GetChild(0).gameObject.activeSelf);
		// Both effects are cloned 2 units above the given point: (1,1,1) becomes (1,3,1) and
		// (0,5,0) becomes (0,7,0). The splash is reached through the static Instance.
		ParticleScript.Instance.WaterDropEffectMethod(new Vector3(1, 1, 1));
		particles.FireWorksMethod(new Vector3(0, 5, 0));
		Assert.Equal(new Vector3(1, 3, 1), GameObject.Find("Splash(Clone)").transform.position);
		Assert.Equal(new Vector3(0, 7, 0), GameObject.Find("FireWorks(Clone)").transform.position);

		GameObject gate = GameObject.Find("Gate");
		// The gate starts the barrier animator only for an object tagged Player.
		Enter(gate, Go("Stone"));
		Assert.False(barrier.GetComponent<Animator>().enabled);
		GameObject player = Go("Player");
		player.tag = "Player";
		Enter(gate, player);
		Assert.True(barrier.GetComponent<Animator>().enabled);

		// An invisible model logs "Lost!". Once isVisible is set, the next Step logs "Found!" and
		// Other ends inactive.
		Engine.Step();
		Assert.Equal("Lost!", Engine.Log.Last());
		model.GetComponent<Renderer>().isVisible = true;
		Engine.Step();
		Assert.Contains("Found!", Engine.Log);
		Assert.False(other.activeSelf);
	}

	[Fact]
	public void SharingWritesAScreenshotAndStartsTheShareIntent()
	{
		MultipleSharing share = null;
		GameObject button = null;
		Engine.Load("LevelComplete", () =>
		{
			share = Go("Share").AddComponent<MultipleSharing>();
			share.buttonShare = share.gameObject.AddComponent<Image>();
			button = Go("Next");
			button.AddComponent<Image>();
			Go("Label", button).AddComponent<Text>();
			share.Buttons = new[] { button };
			share.mensaje = "Play with me";
		});
		// Existing images are listed first, so only the newly written screenshot is picked out.
		string[] before = System.IO.Directory.GetFiles(Application.persistentDataPath, "*.png");
		// Sharing first hides the buttons: image alpha 0, with the label and the share image
		// disabled.
		share.ButtonShare();
		Assert.Equal(0, button.GetComponent<Image>().color.a);
		Assert.False(button.transform.GetChild(0).GetComponent<Text>().enabled || share.buttonShare.enabled);
		// One Step writes exactly one new screenshot, deleted after it is read and checked for the
		// expected first four bytes. The Step also sends the share intent and restores the
		// buttons.
		Engine.Step();
		string[] written = System.IO.Directory.GetFiles(Application.persistentDataPath, "*.png").Except(before).ToArray();
		Assert.Single(written);
		byte[] png = System.IO.File.ReadAllBytes(written[0]);
		System.IO.File.Delete(written[0]);
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
		Assert.Contains("Android android.content.Intent.setAction", Engine.Log);
		Assert.Contains("Android com.unity3d.player.UnityPlayer.currentActivity.startActivity", Engine.Log);
		Assert.Equal(1, button.GetComponent<Image>().color.a);
		Assert.True(button.transform.GetChild(0).GetComponent<Text>().enabled && share.buttonShare.enabled);
	}

	[Fact]
	public void PathValuesKeepTheirClampingRules()
	{
		// Relative ranges are clamped into 0..1: (0.5, 1.4) gives (0.5, 1) and (-0.2, 0.3) gives
		// (0, 0.3). Non-linear (1.2, 1.5) gives (1, 1).
		Assert.Equal(new[] { 0.5f, 1 }, Ends(FluffyUnderware.Curvy.CurvyRange.Relative(0.5f, 1.4f)));
		Assert.Equal(new[] { 1f, 1 }, Ends(FluffyUnderware.Curvy.CurvyRange.NonLinear(1.2f, 1.5f)));
		Assert.Equal(new[] { 0f, 0.3f }, Ends(FluffyUnderware.Curvy.CurvyRange.Relative(-0.2f, 0.3f)));
		// An absolute range keeps its values until Validate(10), after which To is expected to
		// equal From at 12.
		FluffyUnderware.Curvy.CurvyRange absolute = new FluffyUnderware.Curvy.CurvyRange(FluffyUnderware.Curvy.CurvyRange.RangeMode.Absolute, 12, 15);
		Assert.Equal(new[] { 12f, 15 }, Ends(absolute));
		absolute.Validate(10);
		Assert.Equal(new[] { 12f, 12 }, Ends(absolute));
		// Equality compares mode and ends but not MaxDistance; a different mode or a non-range
		// object compares unequal.
		Assert.True(FluffyUnderware.Curvy.CurvyRange.Relative(0.2f, 0.6f).Equals((object)new FluffyUnderware.Curvy.CurvyRange(FluffyUnderware.Curvy.CurvyRange.RangeMode.Relative, 0.2f, 0.6f) { MaxDistance = 9 }));
		Assert.False(FluffyUnderware.Curvy.CurvyRange.Relative(0.2f, 0.6f).Equals(FluffyUnderware.Curvy.CurvyRange.NonLinear(0.2f, 0.6f)));
		Assert.False(new FluffyUnderware.Curvy.CurvyRange().Equals((object)"range"));

		// Position is clamped to 0..1 and Direction to -1 or 1: 1.3 gives 1, 5 gives 1, 0 gives -1
		// and -0.2 gives 0.
		FluffyUnderware.Curvy.CurvyVectorRelative relative = new FluffyUnderware.Curvy.CurvyVectorRelative(1.3f, 5);
		Assert.Equal(1, relative.Position);
		Assert.Equal(1, relative.Direction);
		relative.Direction = 0;
		relative.Position = -0.2f;
		Assert.Equal(new[] { -1f, 0 }, new[] { (float)relative.Direction, relative.Position });

		// Absolute(10) sets position 10, Relative() turns position 4 into 1, and Validate(0)
		// brings 25 down to 0.
		FluffyUnderware.Curvy.CurvyVector vector = new FluffyUnderware.Curvy.CurvyVector(25, 1, 50);
		Assert.Equal(25, vector.Position);
		FluffyUnderware.Curvy.CurvyVector copy = new FluffyUnderware.Curvy.CurvyVector(vector);
		copy.Absolute(10);
		Assert.Equal(10, copy.Position);
		copy.Position = 4;
		copy.Relative();
		Assert.Equal(1, copy.Position);
		vector.Validate(0);
		Assert.Equal(0, vector.Position);
	}

	/// <summary>
	/// Both ends as one array, so a range can be compared in a single assert.
	/// </summary>
	static float[] Ends(FluffyUnderware.Curvy.CurvyRange range)
	{
		return new[] { range.From, range.To };
	}
}
