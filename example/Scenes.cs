using UnityEngine;

/// <summary>
/// The host's scene table. Each level is built in code, with what the editor would have set on the
/// scripts: skins, textures, clips, prefabs and the objects that the scripts point at.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("Menu", BuildMenu);
		Host.AddScene("PlayButton", BuildPlayButton);
		Host.AddScene("ROCK HILL-01", BuildLevel);
	}

	static void BuildMenu()
	{
		Menu menu = new GameObject("Menu").AddComponent<Menu>();
		menu.skin = Skin(15, "0=button,3=help,4=play,5=more games,6=blank,7=settings,11=music off,12=music on,13=sound off,14=sound on");
		menu.helptex = Texture("helptex");
	}

	static void BuildPlayButton()
	{
		GameObject title = new GameObject("PlayButton");
		title.AddComponent<AudioSource>();
		PlayButton play = title.AddComponent<PlayButton>();
		play.skin = Skin(33, "0=button,11=settings,12=help,13=play,21=music off,22=music on,23=sound off,24=sound on,31=close help,32=close");
		play.Logo = (Texture2D)Texture("Logo");
		play.BG = Texture("BG");
		play.texBG = Texture("texBG");
		play.texQuit = Texture("texQuit");
		play.helptex = Texture("helptex");
		play.settingtex = Texture("settingtex");
		play.okTex = Texture("okTex");
		play.texSoundOn = Texture("texSoundOn");
		play.texSoundOff = Texture("texSoundOff");
		play.musicOnText = Texture("musicOnText");
		play.musicOffText = Texture("musicOffText");
	}

	// The player stands at the origin looking along +z. Wave after wave of zombies waits straight
	// ahead; each target stands ahead of a spot 5 m further right, one second's push on the stick.
	static void BuildLevel()
	{
		// The stick comes first, so that it moves before the player's scripts read it each frame.
		GameObject joystickBG = new GameObject("JoystickBG");
		GameObject joystickGameObj = new GameObject("JoystickGameObj");
		Joystick joystick = joystickGameObj.AddComponent<Joystick>();
		GameObject player = new GameObject("Player");
		player.AddComponent<AudioSource>();
		GameObject eye = new GameObject("Main Camera") { tag = "MainCamera" };
		eye.AddComponent<Camera>();
		eye.transform.parent = player.transform;
		eye.transform.position = new Vector3(0, 1.6f, 0);
		GameObject gun = Animated("GunTT", "TTFire", 0.3f, "TTReload", 1.5f);
		gun.transform.parent = eye.transform;
		gun.SetActive(false);
		Animated("BreathAnim", "BreathSimple", 1, "IdleBreath", 2);

		PlayerFire fire = player.AddComponent<PlayerFire>();
		fire.character = player.AddComponent<CharacterController>();
		fire.SPlayerProperties = player.AddComponent<PlayerProperties>();
		fire.SPlayerProperties.GunTT = gun;
		fire.SPlayerProperties.SPlayerRotation = player.AddComponent<PlayerRotation>();
		fire.fpcScript = player.AddComponent<FirstPersonControl>();
		player.AddComponent<FPSInputController>();
		fire.JoystickBG = joystickBG;
		fire.JoystickGameObj = joystickGameObj;
		fire.fpcScript.moveJoystick = joystick;
		fire.touchPad = new GameObject("touchPad");
		fire.guiSkin = Skin(26, "0=text,1=bullets,2=score,3=game over,15=resume,16=menu,17=pause,18=restart,19=menu,25=restart");
		fire.bloodEffect = Prefab("bloodEffect");
		fire.metalEffect = Prefab("metalEffect");
		fire.concreteEffect = Prefab("concreteEffect");
		fire.dirtEffect = Prefab("dirtEffect");
		fire.TTFireSound = new AudioClip { name = "TTFire" };
		fire.metalSound = new AudioClip { name = "metal" };
		fire.concreteSound = new AudioClip { name = "concrete" };
		fire.zombieDye1 = new AudioClip { name = "zombieDye1" };
		fire.zombieDye2 = new AudioClip { name = "zombieDye2" };
		fire.buttonClick = new AudioClip { name = "buttonClick" };
		fire.birdsAudio = new AudioClip { name = "birds" };
		fire.ThunderAudio = new AudioClip { name = "thunder" };
		fire.windCrossing = new AudioClip { name = "wind" };

		fire.zombieCollection = new GameObject[5];
		for (int wave = 0; wave < 5; wave++)
		{
			fire.zombieCollection[wave] = new GameObject("zombieCollection" + wave);
			for (int i = 0; i < 2; i++)
			{
				GameObject zombie = Animated("zombie", "fallBack", 1.5f, "fallToFace", 1.5f);
				zombie.tag = "Zombie";
				zombie.AddComponent<CapsuleCollider>();
				zombie.AddComponent<Rigidbody>();
				zombie.AddComponent<ZombieAttack>().player = player.transform;
				zombie.transform.position = new Vector3(0, 1.6f, 10 + 2 * i);
				zombie.transform.parent = fire.zombieCollection[wave].transform;
			}
			fire.zombieCollection[wave].SetActive(wave == 0);
		}
		string[] tags = { "Human", "Metal", "Concrete", "Dirt", "Health" };
		for (int i = 0; i < tags.Length; i++)
		{
			GameObject target = new GameObject(tags[i]) { tag = tags[i] };
			target.AddComponent<SphereCollider>();
			target.transform.position = new Vector3(5 * (i + 1), 1.6f, 10);
		}
	}

	// Style names are the host's own, so that a reader of the GUI list can tell the buttons apart.
	static GUISkin Skin(int count, string names)
	{
		GUISkin skin = new GUISkin { customStyles = new GUIStyle[count] };
		for (int i = 0; i < count; i++)
			skin.customStyles[i] = new GUIStyle { name = "style" + i };
		foreach (string pair in names.Split(','))
			skin.customStyles[int.Parse(pair.Split('=')[0])].name = pair.Split('=')[1];
		return skin;
	}

	static Texture Texture(string name)
	{
		return (Texture)Resources.Load(name, typeof(Texture));
	}

	static GameObject Animated(string name, string clip1, float length1, string clip2, float length2)
	{
		GameObject animated = new GameObject(name);
		Animation animation = animated.AddComponent<Animation>();
		animation.AddClip(new AnimationClip { length = length1 }, clip1);
		animation.AddClip(new AnimationClip { length = length2 }, clip2);
		return animated;
	}

	// A prefab is no part of the scene: it stays inactive, and its clones are active.
	static GameObject Prefab(string name)
	{
		GameObject prefab = new GameObject(name);
		prefab.SetActive(false);
		return prefab;
	}
}
