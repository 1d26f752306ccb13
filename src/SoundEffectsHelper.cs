/*
 * Plays one-shot click, coin and voice clips at this object's position, reached through the static
 * Instance, which is the last helper to run Awake. The voice methods share the static RunVoice
 * gate. A voice that starts closes the gate until its delay ends and RunVoicFunction reopens it.
 * Awake opens it too, since a scene load cancels a pending reopen. Click and coin sounds are
 * never gated.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour 
{
	private static float Volume = 1;
	public static bool RunVoice = true;
	public static SoundEffectsHelper Instance;
	public AudioClip ButtonClick;
	public AudioClip Voice1;
	public AudioClip Voice2;
	public AudioClip Voice3;
	public AudioClip ComeComeSit;
	public AudioClip GoingToIslamabad;
	public AudioClip GoingToRawalpindi;
	public AudioClip Coin;


	
	void Awake () 
	{
		Instance = this;	
		RunVoice = true;
	}

	
	public void ButtonClickSoundEffect()
	{
		MakeSound (ButtonClick);
	}

	/// <summary>
	/// Example: Voice1 closes the gate for 1.8 s, so a Voice2 request at 1 s is dropped, not
	/// queued.
	/// </summary>
	public void Voice1Effect()
	{
		if(RunVoice)
		{
		MakeSound (Voice1);
		RunVoice = false;
		Invoke("RunVoicFunction",1.8f);
		}
	}
	public void Voice2Effect()
	{
		if(RunVoice)
		{
		MakeSound (Voice2);
		RunVoice = false;
		Invoke("RunVoicFunction",1f);
		}
	}
	public void Voice3Effect()
	{
		if(RunVoice)
		{
		MakeSound (Voice3);
		RunVoice = false;
		Invoke("RunVoicFunction",1f);
		}
	}
	public void ComeComeSitEffect()
	{
		if(RunVoice)
		{
		MakeSound (ComeComeSit);
		RunVoice = false;
		Invoke("RunVoicFunction",1.5f);
		}
	}
	public void GoingToIslamabadEffect()
	{
		if(RunVoice)
		{
		MakeSound (GoingToIslamabad);
		RunVoice = false;
		Invoke("RunVoicFunction",2);
		}
	}
	public void GoingToRawalpindiEffect()
	{
		if(RunVoice)
		{
		MakeSound (GoingToRawalpindi);
		RunVoice = false;
		Invoke("RunVoicFunction",2);
		}
	}
	public void CoinEffect()
	{
		MakeSound (Coin);
	}

	void RunVoicFunction()
	{
		RunVoice = true;
	}

	/// <summary>
	/// PlayClipAtPoint creates a temporary audio object, so the clip keeps playing even if this
	/// object is later disabled.
	/// </summary>
	private void MakeSound(AudioClip originalClip)
	{
		AudioSource.PlayClipAtPoint (originalClip, transform.position,Volume);
	}




}
