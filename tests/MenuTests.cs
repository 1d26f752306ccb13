// Jobs 1 to 13 and 32 of the game: menus, selection screens and the back key.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests drive the game's menu, selection and pause components through a simulated engine. Each
/// test builds a scene by hand with Engine.Load or Engine.AddScene, advances frames with
/// Engine.Step or Engine.Run, and taps or holds screen positions where Button placed a texture. It
/// then checks the loaded level name, active flags, PlayerPrefs values, static fields and
/// Engine.Log entries. Menu and Press build and tap a one-button scene in "Level3", so a press that
/// loads nothing reports "Level3". Several game classes keep static flags that outlive a scene, so
/// tests set them before use and some restore them at the end.
/// </summary>
public class MenuTests : Scene
{
	[Fact]
	public void LoadingScreenShowsTheMenuAfterSixSeconds()
	{
		// These locals are filled inside the scene builders so the asserts can reach the objects
		// after the scene exists.
		GameObject menu = null, panel = null, dot = null, text = null;
		// MainMenu is only registered here; its builder runs when the Loading scene later switches
		// to it, while Engine.Load builds and enters Loading at once.
		Engine.AddScene("MainMenu", () =>
		{
			menu = Go("MainMenu");
			menu.SetActive(false);
			panel = Go("LoadingPanel");
			panel.AddComponent<DisableLoadingPanel>().MainMenu = menu;
			dot = Go("Dot", panel);
			dot.transform.localPosition = new Vector3(9, 4, 0);
			dot.AddComponent<Loading_Dot_Animation>();
			Go("Ads").AddComponent<AdsManager>();
		});
		Engine.Load("Loading", () =>
		{
			text = Go("Loading Text");
			text.AddComponent<GUIText>();
			text.AddComponent<GUITextSize>();
			Go("Loader").AddComponent<LoadToMenu>();
		});
		Engine.Step();
		// Expected size is 18 * (1280 / 8 / 100) = 18 * 1.6 = 28.8, which the int cast truncates
		// to 28.
		Assert.Equal((int)(18f * (1280 / 8f / 100f)), text.GetComponent<GUIText>().fontSize);
		// At 1.98 seconds the game is still on Loading; the next Step crosses the switch, so the
		// menu loads at about two seconds.
		Engine.Run(1.98f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Engine.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Engine.Step();
		// The dot starts at x 9, but the first half-second sample already reads 0, so the
		// animation sets x itself; the three samples at 0.5, 1.0 and 1.5 seconds must be 0, 253
		// and 501, with y left at 4.
		float[] xs = new float[3];
		for (int i = 0; i < 3; i++)
		{
			Engine.Run(0.5f);
			xs[i] = dot.transform.localPosition.x;
		}
		Assert.Equal(new float[] { 0, 253, 501 }, xs);
		Assert.Equal(4, dot.transform.localPosition.y);
		Assert.True(panel.activeSelf);
		// 1.5 plus 4.5 seconds makes six seconds in MainMenu, by which point an interstitial was
		// requested and the loading panel has given way to the menu.
		Engine.Run(4.5f);
		Assert.Contains("AdsManager.ShowInterstitial", Engine.Log);
		Assert.True(menu.activeSelf);
		Assert.False(panel.activeSelf);
	}

	/// <summary>
	/// Written by Menu's scene builder and read afterwards to see whether a button switched the
	/// loading object on.
	/// </summary>
	GameObject loading;

	/// <summary>A menu scene with one MenuButtons button whose flag is set; the tap's outcome is the level loaded.</summary>
	MenuButtons Menu(string flag)
	{
		MenuButtons button = null;
		Engine.Load("Level3", () =>
		{
			loading = Go("Loading");
			GameObject go = Go(flag);
			Button(go, 0);
			button = go.AddComponent<MenuButtons>();
			// The GameObject name and the MenuButtons field share the flag string; GetField
			// returns null for a name that is not a public field, and SetValue then throws.
			typeof(MenuButtons).GetField(flag).SetValue(button, true);
			button.Loading = loading;
			Go("Sounds").AddComponent<SoundEffectsHelper>();
		});
		// One frame runs before returning, so the caller's tap lands on a scene that has already
		// updated once.
		Engine.Step();
		return button;
	}

	/// <summary>
	/// Returns the level after a tap at x 0, where the button sits; "Level3" means the button
	/// loaded nothing.
	/// </summary>
	string Press(string flag)
	{
		Menu(flag);
		Tap(0);
		return Application.loadedLevelName;
	}

	[Fact]
	public void MainMenuButtonsLoadTheirScenes()
	{
		// PlayButton loads SelectLevel, stores Menu = 1 and shows the loading object;
		// BackToMenuButton later stores Menu = 0.
		Assert.Equal("SelectLevel", Press("PlayButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
		Assert.True(loading.activeSelf);
		Assert.Equal("MenuSetting", Press("MenuSettingButton"));
		Assert.Equal("MainMenu", Press("BackToMenuButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
		// PauseBackToMenu goes to Loading and leaves timeScale at 0, while CloseButton stays in
		// Level3 and only logs Quit.
		Assert.Equal("Loading", Press("PauseBackToMenu"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Level3", Press("CloseButton"));
		Assert.Contains("Quit", Engine.Log);
	}

	[Fact]
	public void TapOutsideAButtonDoesNothing()
	{
		Menu("PlayButton");
		// The button sits at x 0, so a tap at 200 misses it and neither loads a level nor shows
		// the loading object.
		Tap(200);
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.False(loading.activeSelf);
	}

	[Fact]
	public void StoreButtonsEachOpenTheirOwnPage()
	{
		List<string> pages = new List<string>();
		// Each action must log exactly one https OpenURL line; Assert.Single fails on none or
		// several, and the URL line is kept for the distinctness check.
		Action<Action> open = act =>
		{
			Engine.Log.Clear();
			act();
			pages.Add(Assert.Single(Engine.Log, l => l.StartsWith("OpenURL https://")));
		};
		// Five MenuButtons flags, the renamed link, Pakistani_truck_add, six AdButton flags and
		// eleven direct method calls give the 24 pages counted below.
		foreach (string flag in new[] { "RateUsButton", "MoreGamesButton", "GoatGame_AD", "DogGame_AD", "GameLinkButton" })
			open(() => { Menu(flag); Hold(0); });
		// Same flag as before but a different object name; the page it opens is counted as
		// distinct, so the link follows the object's name.
		open(() => { Menu("GameLinkButton").gameObject.name = "Tank Assassin"; Hold(0); });
		open(() =>
		{
			Engine.Load("Menu", () => { GameObject ad = Go("Ad"); Button(ad, 0); ad.AddComponent<Pakistani_truck_add>(); });
			Hold(0);
		});
		foreach (string flag in new[] { "ChinchiAd", "ChinchiLoderAd", "PakistaniTruckAd", "Chingchi2Ad", "DesertTruckAd", "StuntCarAd" })
			open(() =>
			{
				Engine.Load("Menu", () => { GameObject ad = Go("Ad"); Button(ad, 0); typeof(AdButton).GetField(flag).SetValue(ad.AddComponent<AdButton>(), true); });
				Hold(0);
			});
		// These two components are never tapped; their link methods are called directly on objects
		// outside any loaded scene.
		ButtonControllerForAds links = Go("Links").AddComponent<ButtonControllerForAds>();
		ButtonScript buttons = Go("Buttons").AddComponent<ButtonScript>();
		foreach (Action act in new Action[] { links.ElitSpy_Ad, links.AnimalHuntingAfrica_Ad, links.Swat_Ad, links.CommandoActionWar_Ad,
			links.MonsterAndDragon_Ad, links.ArmyTruck_Ad, links.ArmyHelicopter_Ad, buttons.RateUsButton, buttons.Pakistani_Truck_Add, buttons.Chingchi2_Add, buttons.MoreButton })
			open(act);
		// Every page differs but the studio's page, which both "more games" buttons open.
		Assert.Equal(24, pages.Count);
		Assert.Equal(23, pages.Distinct().Count());
	}

	[Fact]
	public void MusicAndSoundButtonsFlipTheirTextureAndFlag()
	{
		// Both statics persist across scenes, so they are set to a known start; Music1 is restored
		// at the end.
		MenuButtons.Music1 = true;
		MenuButtons.Sound = true;
		Texture off = Asset<Texture>("Off"), on = Asset<Texture>("On");
		GUITexture music = null, sound = null, steering = null;
		Action build = () =>
		{
			Go("Music").AddComponent<AudioSource>();
			foreach (string flag in new[] { "MenuMusicOnOffButton", "SoundOnOfButton", "SteeringAndButtonButton" })
			{
				GameObject go = Go(flag);
				// Music at x 0, sound at 100, steering at 200.
				GUITexture t = Button(go, flag == "MenuMusicOnOffButton" ? 0 : flag == "SoundOnOfButton" ? 100 : 200);
				t.texture = on;
				MenuButtons b = go.AddComponent<MenuButtons>();
				b.ClickTexture = off;
				typeof(MenuButtons).GetField(flag).SetValue(b, true);
			}
		};
		Engine.Load("MainMenu", build);
		// With Music1 true the music source is already playing right after the load.
		Assert.True(GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);
		music = GameObject.Find("MenuMusicOnOffButton").GetComponent<GUITexture>();
		sound = GameObject.Find("SoundOnOfButton").GetComponent<GUITexture>();
		steering = GameObject.Find("SteeringAndButtonButton").GetComponent<GUITexture>();
		Engine.Step();
		// Music and sound respond to taps here, the steering button to a hold; afterwards all
		// three show the off texture and both flags are false.
		Tap(0);
		Tap(100);
		Hold(200);
		Assert.Equal(new[] { off, off, off }, new[] { music.texture, sound.texture, steering.texture });
		Assert.False(MenuButtons.Music1);
		Assert.False(MenuButtons.Sound);
		// A second tap on sound toggles it back to the on texture and Sound = true.
		Tap(100);
		Assert.Same(on, sound.texture);
		Assert.True(MenuButtons.Sound);

		// Rebuilding the scene with Music1 now false leaves the music silent, while the steering
		// button starts again with the on texture.
		Engine.Load("MainMenu", build);
		Assert.False(GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);
		Assert.Same(on, GameObject.Find("SteeringAndButtonButton").GetComponent<GUITexture>().texture);
		// Restores the static so later tests start with music on.
		MenuButtons.Music1 = true;
	}

	[Fact]
	public void RateUsPanelNoHidesItAndYesRemovesItForGood()
	{
		Action build = () =>
		{
			Go("Panels").AddComponent<ShowThePanels>();
			GameObject panel = Go("RateUsPanel");
			panel.AddComponent<RateUsPanelShowOrNot>();
			// Yes sits at x 0 and No at 100, both children of the panel.
			Button(Go("Yes", panel), 0);
			GameObject.Find("Yes").AddComponent<MenuButtons>().YesButton = true;
			Button(Go("No", panel), 100);
			GameObject.Find("No").AddComponent<MenuButtons>().NoButton = true;
		};
		Engine.Load("MainMenu", build);
		GameObject rate = GameObject.Find("RateUsPanel");
		Engine.Step();
		// No only deactivates the panel; the object still exists.
		Tap(100);
		Assert.False(rate.activeSelf);
		// Unity's overloaded == reports destroyed objects as null, so this checks the panel was
		// hidden, not destroyed.
		Assert.True(rate != null);

		Engine.Load("MainMenu", build);
		rate = GameObject.Find("RateUsPanel");
		Engine.Step();
		// Before Yes the stored flag is 0; Yes opens the store page, stores 1, and by the next
		// frame the panel object has been destroyed.
		Assert.Equal(0, PlayerPrefs.GetInt("ShowRateUsPanel"));
		Tap(0);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.offroadloader", Engine.Log);
		Assert.Equal(1, PlayerPrefs.GetInt("ShowRateUsPanel"));
		Engine.Step();
		Assert.True(rate == null);
	}

	[Fact]
	public void PauseStopsTimeAndShowsTheMenuUntilResume()
	{
		// Static flag reset before the scene, since the last part of the test sets it to true.
		ChangeControl.ResumeButton = false;
		GameObject pauseMenu = null, hud = null, pause = null;
		Engine.Load("Level1", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			// A flagless MenuButtons at x 300 shares the scene but is never tapped.
			Button(Go("Other"), 300).gameObject.AddComponent<MenuButtons>();
			hud = Go("Hud");
			pauseMenu = Go("PauseMenu");
			pause = Go("Pause");
			Button(pause, 0);
			MenuButtons p = pause.AddComponent<MenuButtons>();
			p.PauseUnpauseButton = true;
			p.PauseMenu = pauseMenu;
			p.GameObject_Pause_Resume = new[] { hud };
			GameObject resume = Go("Resume", pauseMenu);
			Button(resume, 100);
			MenuButtons r = resume.AddComponent<MenuButtons>();
			r.ResumeButton = true;
			r.PauseMenu = pauseMenu;
			r.Resume_Pause_Button = pause;
			r.GameObject_Pause_Resume = new[] { hud };
		});
		Assert.False(pauseMenu.activeSelf);
		Engine.Step();
		// Pausing stops time, shows the pause menu, hides the HUD, silences the car sound and logs
		// an ad show.
		Tap(0);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pauseMenu.activeSelf);
		Assert.False(hud.activeSelf);
		Assert.False(RCCCarControllerV2.RunSound);
		Assert.Contains("Advertisement.Show", Engine.Log);
		Engine.Step();
		// Resume reverses each of those and reactivates the pause button.
		Tap(100);
		Assert.Equal(1, Time.timeScale);
		Assert.False(pauseMenu.activeSelf);
		Assert.True(hud.activeSelf && pause.activeSelf);
		Assert.True(RCCCarControllerV2.RunSound);
		// The scene is paused again, then the static ResumeButton is raised; one frame later the
		// flag is consumed, the menu is closed and time runs.
		Tap(0);
		ChangeControl.ResumeButton = true;
		Engine.Step();
		Assert.False(ChangeControl.ResumeButton || pauseMenu.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("NullReferenceException"));

		// ButtonScript's handlers are called directly rather than through taps.
		ButtonScript game = GameButtons();
		game.PlayButton();
		Assert.True(ButtonScript.ShowStartApp);
		Assert.False(game.CanvasObj.activeSelf);
		Assert.True(game.PausePanel.activeSelf);
		game.PausePanel.SetActive(false);
		game.Pause();
		Assert.True(game.PausePanel.activeSelf);
		Assert.False(RCCCarControllerV2.RunSound);
		Assert.Equal(0, Time.timeScale);
		game.Resume();
		Assert.False(game.PausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(RCCCarControllerV2.RunSound);
	}

	/// <summary>A game scene holding ButtonScript with its panels, after its first frame.</summary>
	static ButtonScript GameButtons()
	{
		ButtonScript buttons = null;
		Engine.Load("Level1", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			buttons = Go("Buttons").AddComponent<ButtonScript>();
			buttons.CanvasObj = Go("Canvas");
			buttons.PausePanel = Go("PausePanel");
		});
		Engine.Step();
		return buttons;
	}

	[Fact]
	public void RetryRestartAndNextLoadTheirLevels()
	{
		// Retry reads RestartLevelName, while Restart reloads the current Level3 and puts
		// timeScale back to 1.
		PlayerPrefs.SetString("RestartLevelName", "Level2");
		Assert.Equal("Level2", Press("RetryButton"));
		Assert.Equal("Level3", Press("RestartButton"));
		Assert.Equal(1, Time.timeScale);

		GameObject main = null, levels = null;
		// NextLevelButton loads this MainMenu; on its next frame NextButtonIsPressed hides the
		// main canvas, shows level selection and clears MenuButtons.NextButtonIsPressed.
		Engine.AddScene("MainMenu", () =>
		{
			main = Go("MainCanvas");
			levels = Go("LevelSelection");
			levels.SetActive(false);
			NextButtonIsPressed next = Go("Next").AddComponent<NextButtonIsPressed>();
			next.MainCanvas = main;
			next.LevelSelection = levels;
		});
		Assert.Equal("MainMenu", Press("NextLevelButton"));
		Engine.Step();
		Assert.False(main.activeSelf);
		Assert.True(levels.activeSelf);
		Assert.False(MenuButtons.NextButtonIsPressed);

		// Each GameButtons call rebuilds Level1; the requested load only shows after the following
		// Step.
		GameButtons().Retry();
		Engine.Step();
		Assert.Equal("Level1", Application.loadedLevelName);
		GameButtons().LevelSelection();
		Engine.Step();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Set so the assert can show that returning to MainMenu clears it.
		BackButtonAccordingToScene.EnableSelectLevel = true;
		GameButtons().MainMenu();
		Engine.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(BackButtonAccordingToScene.EnableSelectLevel);
	}

	[Fact]
	public void LevelListOpensOnlyUnlockedStagesAndNotWhileDragging()
	{
		// WhichLevel 2 unlocks indexes 0 to 2, which show their own sprite and number; index 3 on
		// shows the lock sprite and hides the number.
		PlayerPrefs.SetInt("WhichLevel", 2);
		StagesEnables stages = null;
		ScrollSnap list = null;
		GameObject loadingObj = null;
		Engine.Load("SelectLevel", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			stages = Go("Stages").AddComponent<StagesEnables>();
			stages.LookTexture = Asset<Sprite>("Lock");
			stages.StageTexture = new Sprite[12];
			stages.StagesObjects = new Transform[12];
			for (int i = 0; i < 12; i++)
			{
				stages.StageTexture[i] = Asset<Sprite>("Stage" + i);
				GameObject stage = Go("Stage" + i);
				stage.AddComponent<Image>();
				Go("Number", stage);
				stages.StagesObjects[i] = stage.transform;
			}
			loadingObj = Go("LoadingObj");
			loadingObj.SetActive(false);
			stages.LoadingObj = loadingObj;
			list = Go("List").AddComponent<ScrollSnap>();
		});
		Engine.Step();
		Assert.Same(stages.StageTexture[2], stages.StagesObjects[2].GetComponent<Image>().sprite);
		Assert.True(stages.StagesObjects[2].GetChild(0).gameObject.activeSelf);
		Assert.Same(stages.LookTexture, stages.StagesObjects[3].GetComponent<Image>().sprite);
		Assert.False(stages.StagesObjects[3].GetChild(0).gameObject.activeSelf);

		// Button4 is level 4, still locked, so nothing happens; Button3 is then ignored while the
		// list is being dragged.
		stages.Button4();
		list.OnBeginDrag(new PointerEventData());
		stages.Button3();
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal("SelectLevel", Application.loadedLevelName);

		// Once the drag ends, Button3 stores LevelSelected 3, shows the loading object and loads
		// CarSelection.
		list.OnEndDrag(new PointerEventData());
		stages.Button3();
		Engine.Step();
		Assert.Equal(3, PlayerPrefs.GetInt("LevelSelected"));
		Assert.True(loadingObj.activeSelf);
		Assert.Equal("CarSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TapListLoadsOnlyUnlockedStages()
	{
		// WhichLevel 6 unlocks indexes 0 to 6; each stage sits at x i * 60.
		PlayerPrefs.SetInt("WhichLevel", 6);
		StagesEnables1 stages = null;
		Engine.Load("SelectLevel", () =>
		{
			Go("Ads").AddComponent<AdsManager>();
			stages = Go("Stages").AddComponent<StagesEnables1>();
			stages.LookTexture = Asset<Texture>("Lock");
			stages.StageTexture = new Texture[15];
			stages.StagesObjects = new Transform[15];
			for (int i = 0; i < 15; i++)
			{
				stages.StageTexture[i] = Asset<Texture>("Stage" + i);
				GameObject stage = Go("Stage" + i);
				Button(stage, i * 60);
				Go("Number", stage);
				stages.StagesObjects[i] = stage.transform;
			}
		});
		Engine.Step();
		Assert.Same(stages.LookTexture, stages.StagesObjects[7].GetComponent<GUITexture>().texture);
		// x 420 is index 7, locked: no selection, no load, no interstitial.
		Tap(7 * 60);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Assert.DoesNotContain("AdsManager.ShowInterstitial", Engine.Log);

		// x 360 is index 6, stored one-based as LevelSelected 7 before an interstitial and the
		// Chingchi_Loder load.
		Tap(6 * 60);
		Assert.Equal(7, PlayerPrefs.GetInt("LevelSelected"));
		Assert.Contains("AdsManager.ShowInterstitial", Engine.Log);
		Assert.Equal("Chingchi_Loder", Application.loadedLevelName);
	}

	[Fact]
	public void CarouselWrapsShowsOneCarMovesTheBarsAndLocks()
	{
		GameObject[] cars = new GameObject[3];
		CarInfo info = null;
		GUITexture lockIcon = null;
		Engine.Load("CarSelection", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			for (int i = 0; i < 3; i++)
				cars[i] = Go("Car" + (i + 1));
			GameObject lockText = Go("LockText");
			foreach (string name in new[] { "NextButton", "BackButton" })
			{
				GameObject b = Go(name);
				Button(b, name == "NextButton" ? 0 : 100);
				Button_Which_Show_Car_OneByOne c = b.AddComponent<Button_Which_Show_Car_OneByOne>();
				c.Car1 = cars[0];
				c.Car2 = cars[1];
				c.Car3 = cars[2];
				c.LockText = lockText;
			}
			info = Go("Info").AddComponent<CarInfo>();
			info.Bar1 = Go("Bar1").AddComponent<Image>();
			info.Bar2 = Go("Bar2").AddComponent<Image>();
			info.Bar3 = Go("Bar3").AddComponent<Image>();
			info.time = 1;
			info.Car1Range = new[] { 0.9f, 0.3f, 0.9f };
			info.Car2Range = new[] { 0.5f, 0.6f, 0.7f };
			info.Car3Range = new[] { 0.2f, 0.4f, 0.6f };
			info.Car4Range = new[] { 1f, 1f, 1f };
			GameObject lockObject = Go("Lock");
			lockIcon = lockObject.AddComponent<GUITexture>();
			lockObject.AddComponent<Lock_And_Unlock_Car>().Lock = Asset<Texture>("LockIcon");
		});
		// Only the first car is active straight after the scene loads.
		Assert.Equal(new[] { true, false, false }, cars.Select(c => c.activeSelf));
		Engine.Step();
		// Back from the first car wraps to the third, CounterForCar 2; after one second, with
		// info.time = 1, the bars hold Car3Range and a lock texture is set.
		Tap(100);
		Assert.Equal(2, Button_Which_Show_Car_OneByOne.CounterForCar);
		Assert.Equal(new[] { false, false, true }, cars.Select(c => c.activeSelf));
		Engine.Run(1);
		Assert.Equal(new[] { 0.2f, 0.4f, 0.6f }, new[] { info.Bar1.fillAmount, info.Bar2.fillAmount, info.Bar3.fillAmount });
		Assert.NotNull(lockIcon.texture);

		// Next from the third wraps to the first, index 0, clearing the lock texture and moving
		// the bars to Car1Range.
		Tap(0);
		Assert.Equal(0, Button_Which_Show_Car_OneByOne.CarSelectedIndex);
		Assert.Equal(new[] { true, false, false }, cars.Select(c => c.activeSelf));
		Assert.Null(lockIcon.texture);
		Engine.Run(1);
		Assert.Equal(new[] { 0.9f, 0.3f, 0.9f }, new[] { info.Bar1.fillAmount, info.Bar2.fillAmount, info.Bar3.fillAmount });
		Tap(0);
		Assert.Equal(new[] { false, true, false }, cars.Select(c => c.activeSelf));
	}

	[Fact]
	public void ChoosingACarUnlocksByCoinsAndOpensTheLanguagePanel()
	{
		// With 2500 coins, the first frame stores Car2 and Car3 as 1 and Car4 as 0.
		PlayerPrefs.SetInt("Coins", 2500);
		SelectCar select = null;
		Engine.Load("CarSelection", () =>
		{
			Go("Sounds").AddComponent<SoundEffectsHelper>();
			GameObject choose = Go("Select");
			Button(choose, 0);
			select = choose.AddComponent<SelectCar>();
			select.LockText = Go("LockText");
			select.LockText.AddComponent<GUIText>();
			select.LockText.SetActive(false);
			select.LevelSelectCanvas = Go("Canvas");
			select.LevelSelectCube = Go("Cube");
			select.LanguageSelection = Go("Language");
			select.LanguageSelection.SetActive(false);
		});
		Engine.Step();
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "Car2", "Car3", "Car4" }.Select(PlayerPrefs.GetInt));

		// Counter 3 is the fourth car, which needs 4000 coins, so only the lock text appears and
		// the language panel stays closed.
		Button_Which_Show_Car_OneByOne.CounterForCar = 3;
		Tap(0);
		Assert.True(select.LockText.activeSelf);
		Assert.Equal("Unlock When You Have 4000 Coins", select.LockText.GetComponent<GUIText>().text);
		Assert.False(select.LanguageSelection.activeSelf);

		// Counter 2 stores 3 in both SelectChingchiValue and the Car pref, opens the language
		// panel, hides the canvas and cube, and logs a StartApp ad.
		Button_Which_Show_Car_OneByOne.CounterForCar = 2;
		Tap(0);
		Assert.Equal(3, SelectCar.SelectChingchiValue);
		Assert.Equal(3, PlayerPrefs.GetInt("Car"));
		Assert.True(select.LanguageSelection.activeSelf);
		Assert.False(select.LevelSelectCanvas.activeSelf || select.LevelSelectCube.activeSelf);
		Assert.Contains("StartApp.showAd", Engine.Log);
	}

	[Fact]
	public void TotalCoinsShowsTheSavedCoins()
	{
		PlayerPrefs.SetInt("Coins", 1360);
		GUIText text = null;
		Engine.Load("CarSelection", () =>
		{
			text = Go("TotalCoins").AddComponent<GUIText>();
			text.gameObject.AddComponent<TotalCoins>();
		});
		Engine.Step();
		Assert.Equal("Total Coins: 1360", text.text);
	}

	[Fact]
	public void LanguageButtonsSetTheVoicesAndLoadTheGame()
	{
		SelectLanguage language = null;
		Action build = () =>
		{
			language = Go("Language").AddComponent<SelectLanguage>();
			language.ChingchiSelection_Canvas = Go("CarCanvas");
			language.LanguageSelection_Canvas = Go("LanguageCanvas");
			language.Cube = Go("Cube");
		};
		foreach (bool urdu in new[] { true, false })
		{
			// The log is cleared each pass so the voice checks see only this pass's clips.
			Engine.Log.Clear();
			Engine.Load("CarSelection", build);
			// Either button sets its own static true and the other false, clears showPanels, and
			// the game loads Chingchi_Loder on the next frame.
			if (urdu)
				language.UrduButtonControl();
			else
				language.EnglishButtonControl();
			Assert.Equal(urdu, SelectLanguage.Urdu);
			Assert.Equal(!urdu, SelectLanguage.English);
			Assert.False(ShowThePanels.showPanels);
			Engine.Step();
			Assert.Equal("Chingchi_Loder", Application.loadedLevelName);

			Engine.Load("Chingchi_Loder", () =>
			{
				SoundEffectsHelper voices = Go("Sounds").AddComponent<SoundEffectsHelper>();
				// The three voice slots share the "Urdu" clip and the other three the "English"
				// clip, so the log shows which set a tap played.
				voices.Voice1 = voices.Voice2 = voices.Voice3 = Asset<AudioClip>("Urdu");
				voices.ComeComeSit = voices.GoingToIslamabad = voices.GoingToRawalpindi = Asset<AudioClip>("English");
				GameObject panel = Go("TouchToFill");
				FillRectangle fill = Go("Bar", panel).AddComponent<FillRectangle>();
				fill.Rectangle = Go("Rectangle").AddComponent<Image>();
				fill.Rectangle.fillAmount = 0;
				fill.Circle = Go("Circle");
			});
			Tap(0);
			Assert.Contains(urdu ? "PlayClipAtPoint Urdu" : "PlayClipAtPoint English", Engine.Log);
			Assert.DoesNotContain(urdu ? "PlayClipAtPoint English" : "PlayClipAtPoint Urdu", Engine.Log);
		}

		// BackButton brings back the car canvas and cube, hides the language canvas and sets
		// showPanels again.
		Engine.Load("CarSelection", build);
		language.BackButton();
		Assert.True(ShowThePanels.showPanels);
		Assert.True(language.Cube.activeSelf && language.ChingchiSelection_Canvas.activeSelf);
		Assert.False(language.LanguageSelection_Canvas.activeSelf);
	}

	[Fact]
	public void BackKeyQuitsFromTheMenuAndLeavesTheGameForTheMenu()
	{
		Engine.Load("MainMenu", () => Go("Back").AddComponent<StartAppBackPlugin>());
		// Escape is held for one frame and released on the next; in MainMenu this logs Quit and
		// loads no level.
		Engine.Key(KeyCode.Escape, true);
		Engine.Step();
		Engine.Key(KeyCode.Escape, false);
		Engine.Step();
		Assert.Contains("Quit", Engine.Log);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// In the Level1 scene the same key press loads MainMenu, logged as LoadLevel MainMenu.
		GameButtons();
		Engine.Key(KeyCode.Escape, true);
		Engine.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("LoadLevel MainMenu", Engine.Log);
	}
}
