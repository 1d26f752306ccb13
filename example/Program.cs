/*
 * Does the host's part to start the game: registers the "Loading" and "MainMenu" scenes as Unity
 * would build them, loads the first, runs 9 s of frames, taps Play and prints the level it reaches.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.AddScene("Loading", BuildLoading);
		Engine.AddScene("MainMenu", BuildMainMenu);
		Engine.Load("Loading", BuildLoading);

		Engine.Run(9);
		Engine.Mouse(new Vector3(640, 360, 0), true);
		Engine.Step();
		Engine.Mouse(new Vector3(640, 360, 0), false);

		Console.WriteLine("Loaded level: " + Application.loadedLevelName);
	}

	static void BuildLoading()
	{
		GameObject text = new GameObject("Loading Text");
		text.AddComponent<GUIText>();
		text.AddComponent<GUITextSize>();
		new GameObject("Loader").AddComponent<LoadToMenu>();
	}

	static void BuildMainMenu()
	{
		GameObject mainMenu = new GameObject("MainMenu");
		GameObject play = new GameObject("Play");
		play.transform.parent = mainMenu.transform;
		play.AddComponent<GUITexture>().pixelInset = new Rect(540, 310, 200, 100);
		play.AddComponent<MenuButtons>().PlayButton = true;
		mainMenu.SetActive(false);

		GameObject panel = new GameObject("LoadingPanel");
		panel.AddComponent<DisableLoadingPanel>().MainMenu = mainMenu;
		GameObject dot = new GameObject("Dot");
		dot.transform.parent = panel.transform;
		dot.AddComponent<Loading_Dot_Animation>();

		new GameObject("AdsManager").AddComponent<AdsManager>();
		new GameObject("SoundEffects").AddComponent<SoundEffectsHelper>().ButtonClick = (AudioClip)Resources.Load("ButtonClick", typeof(AudioClip));
		new GameObject("BackPlugin").AddComponent<StartAppBackPlugin>();
	}
}
