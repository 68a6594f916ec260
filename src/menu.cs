/*
 * Draws the main menu with Unity's immediate-mode GUI and stores the music and sound toggles in
 * PlayerPrefs as "True" or "False". Start turns any stored value other than "False", including a
 * missing key, into "True", then loads textures into the button styles. Update toggles the static
 * isQuit flag on Escape and enables the menu audio from the stored music setting. OnGUI draws
 * either the main buttons or the quit dialog, and a button click writes the preference that Update
 * reads on the next frame.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour
{
	// LOCAL MEMBERS
	
	private bool isPause = false;
	
	// Menu Variables
	public GUIStyle missionBtn;
	public GUIStyle musicOnText;
	public GUIStyle musicOffText;
	public GUIStyle texShare;
	public GUIStyle texApp;
	
	public GUIStyle texSoundOn;
	public GUIStyle texSoundOff;
	
	public Texture texTitle;
	public Texture texBGQuit;
	public GUIStyle texQuit;
	public GUIStyle texNo;

	
	public static bool isQuit = false;
	public GUISkin mySkin;
	public Share shareClass;

	public int playerHealth;
	public static bool isPlay = false;

	// Screen Resize
	private float 	SW 	= Screen.width;
	/// <summary>
	/// Screen size is read once when the component is created, so every layout rectangle keeps that
	/// size even if the screen later changes.
	/// </summary>
	private float 	SH 	= Screen.height;
	private Rect 	rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
	private bool istexTryMe = true;
	public GameObject MenuAudio;
	
	public static AndroidJavaClass pluginClass;
	public static AndroidJavaObject jObject; 

	// MAIN
	public void Start()
	{
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
		PlayerPrefs.SetString("MusicOn", "False");
		PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
		    PlayerPrefs.Save();
		}

		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
		    PlayerPrefs.Save();
		}
		
		LoadMyResources ();
	}

	public void Update()
	{  	
		// Escape toggles rather than opens, so pressing it again while the quit dialog shows
		// closes the dialog.
		if(Input.GetKeyDown(KeyCode.Escape))
			isQuit = !isQuit;
		
		if(PlayerPrefs.GetString("MusicOn") == "True")
			MenuAudio.gameObject.SetActive(true);
		if(PlayerPrefs.GetString("MusicOn") == "False")
			MenuAudio.gameObject.SetActive(false);
	}
	
	public void OnGUI()
	{
		GUI.skin = mySkin;
		
		if(isQuit == false)
		{
			// Rectangles are fractions of the cached size; on a 1280x720 screen the title is 640
			// by 273.6 at x 320, y 14.4.
			GUI.DrawTexture(new Rect( (SW*0.25f),(SH*0.02f), SW*0.5f, SH*0.38f), texTitle);	
			
			// The button reflects the stored value and a click writes the opposite, so the other
			// style is drawn on the next GUI pass.
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if(GUI.Button(new Rect( (SW - SW*0.21f), (SH*0.75f), SW*0.16f, SH*0.13f), "", musicOnText))
				{
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if(GUI.Button(new Rect( (SW - SW*0.21f), (SH*0.75f), SW*0.16f, SH*0.13f), "", musicOffText))
				{
					PlayerPrefs.SetString("MusicOn", "True");
					PlayerPrefs.Save();
				}
			}
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect( (SW - SW*0.37f), (SH*0.6f), SW*0.16f, SH*0.13f), "", texSoundOn))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save();
				}
			}
			else
			{
				if(GUI.Button(new Rect( (SW - SW*0.37f), (SH*0.6f), SW*0.16f, SH*0.13f), "", texSoundOff))
				{
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save();
				}
			}


			
			// Starts the activity indicator coroutine, requests scene index 1 and sets the public
			// static isPlay flag.
			if(GUI.Button(new Rect( (SW *0.39f),(SH*0.45f), SW*0.22f, SH*0.15f), "", missionBtn))
			{
				StartCoroutine(Load());
				Application.LoadLevel(1);
				isPlay = true;
				AdManager.showAdMob();
			}
			// This and the share button each open a store page and then call the ad manager.
			if(GUI.Button(new Rect((SW*0.05f), (SH*0.75f), SW*0.16f, SH*0.13f), "", texApp))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=example-developer");
				AdManager.showAdMob();
			}
			if(GUI.Button(new Rect( (SW*0.21f),(SH*0.6f), SW*0.16f, SH*0.13f), "", texShare))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.commando.counter.attack");
				AdManager.showAdMob();
			}
		}
		else
		{
			GUI.DrawTexture(new Rect( (SW*0.25f),(SH*0.25f), SW*0.55f, SH*0.55f), texBGQuit);
			
			// Both dialog buttons sit at 55% of screen height; at width 1280 Quit starts at x 384
			// and No at x 729.6.
			if(GUI.Button(new Rect( (SW*0.30f), (SH*0.30f + SH*0.25f), SW*0.16f, SH*0.13f), "", texQuit))
			{
				Application.Quit();	
			}
			if(GUI.Button(new Rect( (SW * 0.30f) + SW*0.27f,(SH*0.30f + SH*0.25f), SW*0.16f, SH*0.13f), "", texNo))
			{
				// Declining only clears the flag, which brings the main menu back on the next GUI
				// pass.
				isQuit = false;
			}
			
		}
	}

	// ---------------------------- LOAD MY RESOURCES ---------------
	public void LoadMyResources()
	{
		// Resources.Load finds each asset by name under a Resources folder; hover and active
		// states use the same texture name.
		missionBtn.normal.background 		= (Texture2D) Resources.Load("missionBtn");
		missionBtn.hover.background 		= (Texture2D) Resources.Load("missionBtn1");
		missionBtn.active.background 		= (Texture2D) Resources.Load("missionBtn1");
		
		
		musicOnText.normal.background		= (Texture2D) Resources.Load("musicOn");
		musicOffText.normal.background		= (Texture2D) Resources.Load("musicOff");
		
		texShare.normal.background			= (Texture2D) Resources.Load("texShare");
		texShare.hover.background			= (Texture2D) Resources.Load("texShare1");
		texShare.active.background			= (Texture2D) Resources.Load("texShare1");
		
		texApp.normal.background			= (Texture2D) Resources.Load("texApp");
		texApp.hover.background				= (Texture2D) Resources.Load("texApp1");
		texApp.active.background			= (Texture2D) Resources.Load("texApp1");
		
		texSoundOn.normal.background			= (Texture2D) Resources.Load("texSoundOn");
		texSoundOff.normal.background			= (Texture2D) Resources.Load("texSoundOff");
		
		// These two are drawn with DrawTexture, not through a style, so they are loaded as plain
		// Texture.
		texTitle							= (Texture) Resources.Load("texTitle", typeof(Texture));
		texBGQuit							= (Texture) Resources.Load("texQuit", typeof(Texture));
		
		texQuit.normal.background			= (Texture2D) Resources.Load("exit");
		texQuit.hover.background			= (Texture2D) Resources.Load("exit-selector");
		texQuit.active.background			= (Texture2D) Resources.Load("exit-selector");
		
		texNo.normal.background				= (Texture2D) Resources.Load("no");
		texNo.hover.background				= (Texture2D) Resources.Load("no-selector");
		texNo.active.background				= (Texture2D) Resources.Load("no-selector");
		
	}
	

	/// <summary>
	/// Sets the large Android indicator style and starts it; the zero-second wait ends the
	/// coroutine after one yield.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    	Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	
}
