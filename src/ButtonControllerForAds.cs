/*
 * Holds public methods that each open one fixed store page through Application.OpenURL, with no
 * state kept between calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ButtonControllerForAds : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Each method is public and takes no arguments. That is the shape a UI Button click event can
	/// call when it is chosen in the inspector.
	/// </summary>
	public void ElitSpy_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.commando.stealth.attack.free.apps");
	}
	
	
		public void AnimalHuntingAfrica_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.animalhuntingafrica");
	}


	public void Swat_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.commandos.action.strike.apps");
	}


	public void CommandoActionWar_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.commando.action.war.apps");
	}


	public void MonsterAndDragon_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.monster.dragon.forest.battle.apps");
	}


	public void ArmyTruck_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.army.truck.driver.duty.sim.free.apps");
	}


	public void ArmyHelicopter_Ad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.army.heli.flood.cargo.free.apps");
	}
}
