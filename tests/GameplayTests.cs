// Jobs 14 to 31 and 33 of the game: a level's set-up, play, its end, and the effects around it.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Scene
{
	GameObject car, body, ui, frontCamera, countdown, map, complete, gameOver, level, reason;

	/// <summary>
	/// What a game scene holds around a job: the chingchi (controller, Rigidbody, a "Body" tagged
	/// Player), the radio and sounds, the driving UI that DisablingCanvasAndGuiText hides, and the
	/// panels that FadeScript shows.
	/// </summary>
	void Common()
	{
		SoundEffectsHelper sounds = Go("Sounds").AddComponent<SoundEffectsHelper>();
		sounds.ButtonClick = Asset<AudioClip>("Click");
		sounds.Coin = Asset<AudioClip>("Coin");
		sounds.Voice1 = sounds.Voice2 = sounds.Voice3 = Asset<AudioClip>("Voice");
		car = Go("Chingchi");
		car.AddComponent<Rigidbody>();
		car.AddComponent<RCCCarControllerV2>();
		body = Go("Body", car);
		body.tag = "Player";
		body.AddComponent<BoxCollider>();
		GameObject radio = Go("Radio");
		radio.AddComponent<AudioSource>();
		radio.AddComponent<Radio>().MusicClips = new[] { Asset<AudioClip>("Song") };
		ui = Go("UI");
		frontCamera = Go("FrontCamera");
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
		gameOver.SetActive(false);
		level = Go("Level");
		reason = Go("Reason");
		reason.AddComponent<GUIText>();
		reason.SetActive(false);
	}

	FadeScript Fade(GameObject go)
	{
		FadeScript fade = go.AddComponent<FadeScript>();
		fade.enabled = false;
		fade.Complete = complete;
		fade.GameOver = gameOver;
		fade.Level = level;
		fade.TextForGameOver = reason;
		return fade;
	}

	string Reason { get { return reason.GetComponent<GUIText>().text; } }

	static void Enter(GameObject receiver, GameObject other, string message = "OnTriggerEnter")
	{
		Collider col = other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>();
		receiver.SendMessage(message, col);
	}

	[Fact]
	public void LevelSetUpFollowsTheChosenLevelAndCar()
	{
		PlayerPrefs.SetInt("LevelSelected", 3);
		PlayerPrefs.SetInt("Car2", 1);
		SelectCar.SelectChingchiValue = 2;
		GameObject[] points = new GameObject[5], packages = new GameObject[4], cars = new GameObject[3];
		GameObject levels = null, chingchi = null;
		GUIText mission = null;
		Engine.Load("Chingchi_Loder", () =>
		{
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
			for (int i = 0; i < 3; i++)
				cars[i] = Go("Car" + (i + 1));
			Car_Unlock unlock = Go("Cars").AddComponent<Car_Unlock>();
			unlock.Car1 = cars[0];
			unlock.Car2 = cars[1];
			unlock.Car3 = cars[2];
			mission = Go("Mission").AddComponent<GUIText>();
			mission.gameObject.AddComponent<TypeWriterEffectScript>();
		});
		Assert.Null(levels.transform.parent);
		Assert.Equal(new[] { false, false, true, false, false }, points.Select(p => p.activeSelf));
		Assert.Equal(new[] { false, false, true, false }, packages.Select(p => p.activeSelf));
		Assert.Equal(15, packages[2].transform.GetChild(0).GetComponent<Rigidbody>().mass);
		Assert.Null(packages[0].transform.GetChild(0).GetComponent<Rigidbody>());

		Engine.Step();
		Assert.Equal(734.57f, chingchi.transform.position.z, 2);
		Assert.Equal(307.22f, chingchi.transform.position.x, 2);
		Assert.Equal(158.6f, chingchi.transform.eulerAngles.y, 2);
		Assert.Equal(new[] { false, true, false }, cars.Select(c => c.activeSelf));
		Engine.Run(1);
		Assert.Equal("Our mission", mission.text);
		Engine.Run(1);
		Assert.Equal("Our mission in this", mission.text);
	}

	[Fact]
	public void TimerCountsDownAndEndsTheGameAtZero()
	{
		PlayerPrefs.SetInt("LevelSelected", 1);
		TimerClass.TimerOver = false;
		GUIText clock = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			GameObject timer = Go("Timer");
			clock = timer.AddComponent<GUIText>();
			Fade(timer).enabled = true;
			timer.AddComponent<TimerClass>();
		});
		Engine.Step();
		Assert.Equal("2:00", clock.text);
		Assert.False(clock.GetComponent<FadeScript>().enabled);
		Engine.Run(1.02f);
		Assert.Equal("1:59", clock.text);
		Engine.Run(119);
		Assert.Equal("0:00", clock.text);
		Assert.True(TimerClass.TimerOver);
		Assert.Equal("Chingchi_Loder", PlayerPrefs.GetString("RestartLevelName"));
		Engine.Run(2.5f);
		Assert.True(gameOver.activeSelf);
		Assert.False(complete.activeSelf || level.activeSelf || map.activeSelf);
	}

	[Fact]
	public void FuelBurnsWhileGasIsHeldAndRunningDryEndsTheGame()
	{
		PlayerPrefs.SetInt("LevelSelected", 2);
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
			gas = Go("Gas", ui).AddComponent<RCCUIController>();
		});
		Engine.Run(1);
		Assert.Equal(1, fuel.FuelBar.fillAmount);
		gas.OnPointerDown(new PointerEventData());
		Engine.Run(7);
		Assert.Equal(1 - 7f / 700, fuel.FuelBar.fillAmount, 4);
		gas.OnPointerUp(new PointerEventData());
		Engine.Run(1);
		Assert.Equal(1 - 7f / 700, fuel.FuelBar.fillAmount, 4);

		fuel.FuelBar.fillAmount = 0;
		Engine.Run(2.5f);
		Assert.True(gameOver.activeSelf);
		Assert.Equal("No More Fuel in Jeep", Reason);
	}

	[Fact]
	public void PumpFillsTheTankAndGivesTheCarBack()
	{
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
			handle.SetActive(false);
			pump = Go("Pump");
			pump.AddComponent<PatrolPump>().FuelHandle = handle;
		});
		Engine.Step();
		fuel.FuelBar.fillAmount = 0.5f;
		Enter(pump, body);
		Engine.Step();
		Assert.True(handle.activeSelf);
		Assert.True(PointsCollection.Brake);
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
		Enter(coin, Go("Wheel"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelCoins"));
		Enter(coin, body);
		Assert.Equal(80, PlayerPrefs.GetInt("LevelCoins"));
		Assert.Equal(180, PlayerPrefs.GetInt("Coins"));
		Assert.Contains("PlayClipAtPoint Coin", Engine.Log);
		Assert.False(coin.activeSelf);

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
		Engine.Run(0.5f);
		Assert.Equal("4", score.txt.text);
		Assert.False(score.Stars.activeSelf);
		Assert.True(score.GetComponent<AudioSource>().enabled);
		Engine.Run(0.6f);
		Assert.Equal("8", score.txt.text);
		Assert.True(score.Stars.activeSelf);
		Assert.False(score.GetComponent<AudioSource>().enabled);
		StarHandler.Star = 2;
		stars.Star2_Active();
		stars.Star3_Active();
		Assert.True(stars.Star2_Obj.activeSelf);
		Assert.False(stars.Star3_Obj.activeSelf);
	}

	[Fact]
	public void PickingUpHoldsTheCarFillsTheBarThenGivesTheCarBack()
	{
		SoundEffectsHelper.RunVoice = true;
		SelectLanguage.Urdu = true;
		GameObject point = null, touchToFill = null;
		FillRectangle bar = null;
		Engine.Load("Chingchi_Loder", () =>
		{
			Common();
			touchToFill = Go("TouchToFill");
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
			touchToFill.SetActive(false);
			RadiusTime time = Go("Circle", countdown).AddComponent<RadiusTime>();
			time.CircleImage = time.gameObject.AddComponent<Image>();
			time.CircleImage.fillAmount = 0;
			point = Go("PickingPoint");
			point.tag = "PickingPoint";
			point.AddComponent<RickshawPicking>().TouchToFill = touchToFill;
		});
		Engine.Step();
		Enter(point, body);
		Enter(car, point);
		Assert.True(PointsCollection.Brake);
		Assert.False(ui.activeSelf);
		Assert.True(frontCamera.activeSelf);
		Engine.Run(0.32f);
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, car.GetComponent<Rigidbody>().constraints);
		Assert.True(touchToFill.activeSelf);

		Tap(0);
		Assert.Equal(0.5f, bar.Rectangle.fillAmount, 3);
		Tap(0);
		Assert.Equal(1, Count("PlayClipAtPoint Voice"));
		Assert.False(touchToFill.activeSelf);
		Assert.Equal(0, bar.Rectangle.fillAmount);
		Assert.True(countdown.activeSelf);
		Assert.True(RCCCarControllerV2.CarStop);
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
			point.AddComponent<HowMuchPassengerYouHaveToDrop>().NumberOfPassenter = 1;
		});
		Engine.Step();
		PassengerInfo.SittingPoint[0] = 0;
		PassengerInfo.PassengerType[0] = "Civilian";
		PassengerInfo.SittingPoint[1] = 2;
		PassengerInfo.PassengerType[1] = "Oldguy";
		Enter(car, point);
		Enter(point, body);
		Assert.True(PointsCollection.Brake);
		Assert.True(countdown.activeSelf);
		Assert.False(point.GetComponent<BoxCollider>().enabled);
		Engine.Run(0.72f);
		Assert.Equal(RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ, car.GetComponent<Rigidbody>().constraints);
		Engine.Run(1.3f);
		GameObject walker = GameObject.Find("Passenger1(Clone)");
		Assert.Equal(outside.transform.GetChild(0).GetChild(0).position, walker.transform.position);
		Assert.False(seated.transform.GetChild(0).GetChild(0).gameObject.activeSelf);
		Assert.Null(GameObject.Find("Passenger2(Clone)"));
		Assert.True(seated.transform.GetChild(2).GetChild(2).gameObject.activeSelf);
		Assert.Equal(new[] { -1, 2 }, PassengerInfo.SittingPoint.Take(2));
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 0, 5), walker.transform.position);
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
		PlayerPrefs.SetInt("WhichLevel", 2);
		PlayerPrefs.SetInt("LevelSelected", 3);
		Engine.Load("Chingchi_Loder", build);
		Engine.Step();
		Enter(point, Go("Stone"));
		Assert.Equal(0, PointsCollection.Index);
		Enter(point, body);
		Assert.Equal(1, PointsCollection.Index);
		Assert.True(ui == null);
		Assert.False(marker.activeSelf);
		Engine.Run(2.02f);
		Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel"));
		Assert.True(points.LevelComplete.activeSelf);
		Assert.False(point.activeSelf || countdown.activeSelf || GameObject.Find("Radio") != null);
		Assert.True(PointsCollection.Brake);
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);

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
		FadeScript.OnlyOnce = true;
		Heyzap.HZVideoAd.fetch();
		Heyzap.HZInterstitialAd.fetch();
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
			Engine.Run(2.2f);
			Assert.False(gameOver.activeSelf);
			Engine.Run(0.3f);
			Assert.True(gameOver.activeSelf);
			Assert.False(faded.activeSelf);
			Assert.Equal(c[2], Reason);
			Assert.Equal(c[2] != "", reason.activeSelf && !map.activeSelf);
		}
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
		Enter(water, Go("Stone"));
		Assert.False(water.GetComponent<FadeScript>().enabled);
		Enter(water, body);
		Assert.True(water.GetComponent<FadeScript>().enabled);
		Assert.False(RCCCarControllerV2.RunSound);
		Enter(car, water);
		Assert.True(car.GetComponent<FadeScript>().enabled);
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
		Assert.True(limb.GetComponent<Rigidbody>().isKinematic && limb.GetComponent<Collider>().isTrigger);
		Engine.Step();
		Enter(checker, ground, "OnTriggerExit");
		Engine.Run(1);
		Enter(checker, ground, "OnTriggerStay");
		Engine.Run(1.5f);
		Assert.True(rider.transform.parent != null);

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
		Engine.Run(1);
		Assert.Equal(0, bus.transform.position.z);
		mesh.SendMessage("OnBecameVisible");
		Engine.Run(1);
		Assert.Equal(5, bus.transform.position.z, 3);
		mesh.SendMessage("OnBecameInvisible");
		Assert.True(bus == null);

		Enter(trigger, Go("Stone"));
		Assert.True(car2 != null);
		Enter(trigger, body);
		Assert.True(car2 == null);
		Enter(destroyer, body);
		Assert.True(body != null);
		Enter(destroyer, lorry);
		Assert.True(lorry == null);
	}
}
