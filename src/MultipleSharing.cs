/*
 * Shares a screenshot through an Android send intent. ButtonShare hides the listed buttons and the
 * share button, then starts ShareScreenshot unless one is already running. The coroutine waits for
 * the end of the frame so the hidden UI is left out of the capture. It saves a PNG under
 * persistentDataPath and, outside the editor, hands it to the share chooser. Then it restores the
 * UI.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using UnityEngine.UI;

public class MultipleSharing : MonoBehaviour {

	/// <summary>
	/// True for the whole run of ShareScreenshot. It stops a second tap from starting another
	/// capture, but the buttons are still hidden again on that tap.
	/// </summary>
	private bool isProcessing;
	public Image buttonShare;
	public string mensaje;

	public GameObject[] Buttons;
	public Sprite ButtonImage;
	public Sprite ShareButtonImage;


	private Color Colour;

	public void ButtonShare() 
	{
		for(int i=0; i<  Buttons.Length ; i ++){
			Colour=   Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 0.0f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour ;

			// Every entry in Buttons needs an Image and a Text on its first child.
			Buttons[i].transform.GetChild(0).GetComponent<Text>().enabled   = false;
		}
		buttonShare.enabled =false;
		if (!isProcessing)
			StartCoroutine( ShareScreenshot() );
	}
	
	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		// ReadPixels must run after rendering has finished, and the UI hidden this frame must
		// already be drawn without it.
		yield return new WaitForEndOfFrame();
		
		Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenTexture.ReadPixels(new Rect(0, 0 , Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();
		
		byte[] dataToSave = screenTexture.EncodeToPNG();
		Destroy(screenTexture);
		// File names are at one-second resolution, so two shares in the same second write to the
		// same file.
		string destination = Path.Combine(Application.persistentDataPath, System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(destination, dataToSave);
		
		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
			
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), string.Empty + mensaje);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "SUBJECT");
			// This call comes after the earlier setType, so "image/png" is the type the intent
			// carries.
			intentObject.Call<AndroidJavaObject>("setType", "image/png");
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
		}
		
		isProcessing = false;
		// Restores full alpha and the labels whether or not the share intent was sent.
		buttonShare.enabled=true;
		for(int i=0; i< Buttons.Length ; i ++){
			Colour= Buttons[i].gameObject.GetComponent<Image>().color;
			Colour.a = 1.0f;
			Buttons[i].gameObject.GetComponent<Image>().color = Colour ;
			
			Buttons[i].transform.GetChild(0).GetComponent<Text>().enabled  = true ;
		}
		
	}
}
