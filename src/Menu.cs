/*
 * Runs a main menu drawn each frame with Unity's immediate-mode GUI, switching between a quit
 * dialog, the main screen, a help screen and a settings panel according to three flags. Start
 * first rewrites the "MusicOn" and "SoundOn" preferences so each holds exactly "True" or "False",
 * pauses or resumes all audio to match, and then loads the textures that OnGUI draws. Update and
 * the quit dialog share the static isQuit flag. The settings panel reads the preferences on every
 * GUI pass, so a toggle takes effect on the next frame. Starting play shows a device activity
 * indicator and then loads a scene by name.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Menu : MonoBehaviour
{
	
	public GUISkin skin;
	
	private Texture2D Logo;
	
	private Texture musicOnText;
	
	private Texture musicOffText;
	
	private Texture texBG;
	
	private Texture texSoundOn;
	
	private Texture texSoundOff;
	
	private Texture texQuit;
	
	private Texture mission;
	
	public GameObject MenuAudio;
	
	private Texture istryme;
	
	private Texture settingbtn;
	
	private Texture helpbtn;
	
	private bool setting = false;
	
	private Texture settingtex;
	
	private Texture okTex;
	
	private Texture backTex;
	
	private bool help = false;
	
	public Texture helptex;
	
	[NonSerialized]
	public static bool isQuit = false;

	public virtual void Start()
	{
		// Any value other than "False", including a missing key (returned as an empty string), is
		// stored as "True". Music therefore defaults to on.
		if (PlayerPrefs.GetString("MusicOn") == "False"){
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
			// AudioListener.pause stops all audio, not only music, so the music preference governs
			// every sound.
			AudioListener.pause = true;
		}
		else{
			print("menu" + AudioListener.volume);
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
			AudioListener.pause = false;
		}
		if (PlayerPrefs.GetString("SoundOn") == "False"){
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save();
		}
		// Runs last, so the textures below stay null until Start has finished.
		LoadMyResources();
	}

	public virtual void Update()
	{
		// Escape toggles the dialog from any screen; when the dialog closes, the help or settings
		// screen that was open shows again.
		if (Input.GetKeyDown(KeyCode.Escape)) isQuit = !isQuit;
	}

	public virtual void OnGUI()
	{
		if (skin) GUI.skin = skin;
		if (isQuit){
			// Coordinates are screen fractions. On a 1280x720 screen this panel sits at (320,
			// 165.6) and is 640x360.
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height * 0.23f , Screen.width*0.5f,Screen.height * 0.5f), texBG);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f,Screen.height * 0.3f , Screen.width*0.5f,Screen.height * 0.421f), texQuit);
			// Button widths use Screen.height, not Screen.width. At 720 high, both buttons are
			// 180x93.6 and sit at y = 216 + 201.6 = 417.6.
			if(GUI.Button(new Rect(Screen.width * 0.26f,Screen.height * 0.3f + Screen.height * 0.28f,Screen.height * 0.25f,Screen.height * 0.13f),string.Empty,skin.customStyles[0])) Application.Quit();
			if(GUI.Button(new Rect(Screen.width * 0.26f + Screen.width * 0.335f,Screen.height * 0.3f + Screen.height * 0.28f,Screen.height * 0.25f,Screen.height * 0.13f),string.Empty,skin.customStyles[0])) isQuit = false;
		}
		else{
		if (!setting && !help){
		// Centres the logo horizontally and places its top 350 pixels above the screen's midpoint.
		GUI.DrawTexture(new Rect(Screen.width / 2 - Logo.width / 2, Screen.height / 2 - 350, Logo.width, Logo.height), Logo);
		if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.width * 0.08f), string.Empty, skin.customStyles[5])) Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		if(GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.width * 0.08f), string.Empty, skin.customStyles[6])) {
		}
		if(GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.width * 0.25f, Screen.width * 0.08f), string.Empty, skin.customStyles[7])) setting = true;
		if(GUI.Button(new Rect(Screen.width * 0.65f, Screen.height * 0.4f, Screen.width * 0.25f, Screen.width * 0.08f), string.Empty, skin.customStyles[3])) help = true;
		if(GUI.Button(new Rect(Screen.width * 0.38f, Screen.height * 0.7f, Screen.width * 0.26f, Screen.width * 0.1f), string.Empty, skin.customStyles[4])) {
			// Load runs before the scene load, so the indicator is already showing while the next
			// scene loads.
			Load ();
			Application.LoadLevel("ROCK HILL-01");
		}
		}
		if (help){
				GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), helptex);
				if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.03f, Screen.width * 0.15f, Screen.height * 0.15f), backTex, skin.customStyles[0])) help = false;
		}
		if (setting){
			GUI.DrawTexture(new Rect(Screen.width * 0.153f, Screen.height * 0.16f, Screen.width * 0.7f,Screen.height * 0.7f), settingtex);
			// The button's style follows the current preference: style 13 when sound is on, style
			// 14 when it is off. A click flips the stored value.
			if (PlayerPrefs.GetString("SoundOn") == "True"){
				if(GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.37f, Screen.height * 0.7f, Screen.height * 0.18f), string.Empty,skin.customStyles[13])){
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
				}
			}
			else{
				if(GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.37f, Screen.height * 0.7f, Screen.height * 0.18f),  string.Empty,skin.customStyles[14])){
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
				}
			}
			if (PlayerPrefs.GetString("MusicOn") == "True" ){
				if(GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.6f, Screen.height * 0.7f, Screen.height * 0.18f), string.Empty,skin.customStyles[11])){
					// Pausing the listener mutes the game at once and also stores the choice, so
					// Start restores it the next time.
					AudioListener.pause = true;
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
				}
			}
			else{
				if( GUI.Button(new Rect(Screen.width * 0.29f, Screen.height * 0.6f, Screen.height * 0.7f, Screen.height * 0.18f),  string.Empty,skin.customStyles[12])){
					AudioListener.pause = false;
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
				}
			}
			if(GUI.Button(new Rect(Screen.width * 0.825f ,Screen.height * 0.168f - Screen.width *0.022f ,Screen.height * 0.4f,Screen.height * 0.16f),okTex, skin.customStyles[0])) setting = false;
			// When a skin is assigned, this changes the label alignment of that shared skin asset
			// itself, not a copy.
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		}
		}
	}

	public virtual void LoadMyResources()
	{
		Logo = (Texture2D) Resources.Load("Logo", typeof(Texture2D));
		texBG = (Texture) Resources.Load("texBG", typeof(Texture));
		texQuit = (Texture) Resources.Load("texQuit", typeof(Texture));
		settingtex = (Texture) Resources.Load("settingtex", typeof(Texture));
		okTex = (Texture) Resources.Load("okTex", typeof(Texture));
		backTex = (Texture) Resources.Load("backTex", typeof(Texture));
	}

	public virtual void Load()
	{
		// Handheld is Unity's API for mobile devices, and the Android style value chooses the
		// large spinner.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}

	public virtual void Main()
	{
	}

}
