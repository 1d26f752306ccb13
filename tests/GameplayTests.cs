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
}
