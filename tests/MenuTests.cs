// Jobs 1 to 13 and 32 of the game: menus, selection screens and the back key.
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void LoadingScreenShowsTheMenuAfterSixSeconds()
	{
		GameObject menu = null, panel = null, dot = null, text = null;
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
		Assert.Equal((int)(18f * (1280 / 8f / 100f)), text.GetComponent<GUIText>().fontSize);
		Engine.Run(1.98f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Engine.Step();
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Engine.Step();
		float[] xs = new float[3];
		for (int i = 0; i < 3; i++)
		{
			Engine.Run(0.5f);
			xs[i] = dot.transform.localPosition.x;
		}
		Assert.Equal(new float[] { 0, 253, 501 }, xs);
		Assert.Equal(4, dot.transform.localPosition.y);
		Assert.True(panel.activeSelf);
		Engine.Run(4.5f);
		Assert.Contains("AdsManager.ShowInterstitial", Engine.Log);
		Assert.True(menu.activeSelf);
		Assert.False(panel.activeSelf);
	}
}
