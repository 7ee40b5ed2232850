/*
 * Draws a second menu variant with inspector-assigned textures. It keeps the same
 * "MusicOn"/"SoundOn" preferences but applies music by muting this object's own AudioSource rather
 * than pausing all audio. Start normalises both preferences to "True" or "False" and sets the mute
 * state to match. OnGUI chooses among a quit dialog, the main screen, help and settings from
 * per-instance flags. Update handles Escape differently depending on which screen is open.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour
{
	public GUISkin skin;

	public Texture2D Logo;

	public Texture musicOnText;

	public Texture musicOffText;

	public Texture BG;

	public Texture texShare;

	public Texture texBG;

	public Texture texApp;

	public Texture texSoundOn;

	public Texture texSoundOff;

	public Texture texQuit;

	private Texture mission;

	public GameObject MenuAudio;

	private Texture istryme;

	public Texture settingbtn;

	public Texture helpbtn;

	private bool setting = false;

	public Texture settingtex;

	public Texture okTex;

	public Texture startBtn;

	private bool help = false;

	public Texture helptex;

	/// <summary>
	/// A per-instance field, so each PlayButton keeps its own dialog state and a newly loaded scene
	/// starts with the dialog closed.
	/// </summary>
	public bool isQuit = false;

	public virtual void Start()
	{
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
			// The audio shortcut needs an AudioSource on the same GameObject. Muting it affects
			// only that source.
			audio.mute = true;
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
			audio.mute = false;
		}
		if (PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Only logs; nothing shown here calls it.
	/// </summary>
	public virtual void OnBannerClicked()
	{
		Debug.Log("Clicked!\n");
	}

	public virtual void OnBannerLoaded()
	{
		Debug.Log("Loaded!\n");
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape toggles the quit dialog only from the main screen. From help or settings it
			// reloads build index 1 instead of clearing the flags.
			if (!setting && !help)
			{
				isQuit = !isQuit;
			}
			else
			{
				Application.LoadLevel(1);
			}
		}
	}

	public virtual void OnGUI()
	{
		if (skin)
		{
			GUI.skin = skin;
		}
		if (isQuit)
		{
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), BG);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.23f, Screen.width * 0.5f, Screen.height * 0.5f), texBG);
			GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.421f), texQuit);
			if (GUI.Button(new Rect(Screen.width * 0.26f, Screen.height * 0.3f + Screen.height * 0.28f, Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[0]))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(Screen.width * 0.26f + Screen.width * 0.335f, Screen.height * 0.3f + Screen.height * 0.28f, Screen.height * 0.25f, Screen.height * 0.13f), string.Empty, skin.customStyles[0]))
			{
				isQuit = false;
			}
		}
		else
		{
			if (!setting && !help)
			{
				// The logo texture fills the whole screen and serves as the background for the
				// buttons.
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Logo);
				if (GUI.Button(new Rect(Screen.width * 0.34f, Screen.height * 0.61f, Screen.width * 0.2f, Screen.width * 0.063f), string.Empty, skin.customStyles[11]))
				{
					setting = true;
				}
				if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.73f, Screen.width * 0.2f, Screen.width * 0.063f), string.Empty, skin.customStyles[12]))
				{
					help = true;
				}
				if (GUI.Button(new Rect(Screen.width * 0.24f, Screen.height * 0.49f, Screen.width * 0.2f, Screen.width * 0.063f), string.Empty, skin.customStyles[13]))
				{
					// A coroutine runs synchronously up to its first yield, so the activity
					// indicator is started before LoadLevel(2) is called.
					StartCoroutine(Load());
					Application.LoadLevel(2);
				}
			}
			if (help)
			{
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), helptex);
				// An invisible full-screen button, so a click anywhere closes help.
				if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[31]))
				{
					help = false;
				}
			}
			if (setting)
			{
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), BG);
				// One of two buttons that close settings; the other is the ok button below.
				if (GUI.Button(new Rect(Screen.width * 0.698f, Screen.height * 0.1f, Screen.height * 0.11f, Screen.height * 0.12f), string.Empty, skin.customStyles[32]))
				{
					setting = false;
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.15f, Screen.width * 0.43f, Screen.height * 0.6f), settingtex);
				if (PlayerPrefs.GetString("SoundOn") == "True")
				{
					// The texture and style depend on the stored value; clicking writes the
					// opposite value and saves it immediately.
					if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.width * 0.063f), texSoundOff, skin.customStyles[23]))
					{
						PlayerPrefs.SetString("SoundOn", "False");
						PlayerPrefs.Save();
					}
				}
				else if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.35f, Screen.width * 0.2f, Screen.width * 0.063f), texSoundOn, skin.customStyles[24]))
				{
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save();
				}
				if (PlayerPrefs.GetString("MusicOn") == "True")
				{
					if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.width * 0.063f), musicOffText, skin.customStyles[21]))
					{
						// The mute applies to this source only, but it is also saved, so Start
						// reapplies it when the menu loads again.
						audio.mute = true;
						print(audio.mute);
						PlayerPrefs.SetString("MusicOn", "False");
						PlayerPrefs.Save();
					}
				}
				else if (GUI.Button(new Rect(Screen.width * 0.35f, Screen.height * 0.5f, Screen.width * 0.2f, Screen.width * 0.063f), musicOnText, skin.customStyles[22]))
				{
					audio.mute = false;
					print(audio.mute);
					PlayerPrefs.SetString("MusicOn", "True");
					PlayerPrefs.Save();
				}
				// On a 1280x720 screen the top edge is 120.96 - 28.16 = 92.8, and the size is
				// 288x115.2, because both width and height use Screen.height.
				if (GUI.Button(new Rect(Screen.width * 0.825f, Screen.height * 0.168f - Screen.width * 0.022f, Screen.height * 0.4f, Screen.height * 0.16f), okTex, skin.customStyles[0]))
				{
					setting = false;
				}
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			}
		}
	}

	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// A zero-second wait ends the coroutine on a later frame; the indicator was already
		// started before this yield.
		yield return new WaitForSeconds(0f);
	}

	public virtual void Main()
	{
	}
}
