/*
 * Runs the player's side of a touch-screen zombie shooter: it draws the HUD, the pause screen and
 * the game-over screen with the immediate-mode GUI, fires the pistol when a touch lands on the
 * fire button, and opens zombie waves one after another. A shot runs OnGUI → DrawGamePlayGUI →
 * CameraJerk → checkHit → HitZombie, and the raycast result passes between the last two through
 * the shared hit field. The static isPause and PlayerProperties.playerHealth decide which screen
 * OnGUI draws and whether Update does anything past the volume logic. Waves advance through a
 * handshake: OnGUI arms a delayed ActivateNextZombiesCollection, which sets collectionActivation
 * for Update to act on. Start loads the textures and layout sizes that OnGUI reads.
 */
using UnityEngine;
using System;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerFire : MonoBehaviour 
{
public GameObject prefebFireEffect;
public GameObject prefebMetal;	
public GameObject prefebWood;
public GameObject prefebTerrain;
public GameObject rlRocket;
public GameObject prefebRLPartical;
public GameObject gunFireFlamePos;
public GameObject gunFireFlame;
private GameObject prefebRL;
public GameObject prefabExplosion;
public GameObject enemyRegdollPrefab;
public GameObject enemyFirePos;
public GameObject zombie;
public GameObject JoystickBG;
public GameObject JoystickGameObj;
public GameObject touchPad;

public GameObject metalEffect;
public GameObject concreteEffect;
public GameObject dirtEffect;
public GameObject bloodEffect;
public GameObject[] zombieCollection;

public float speed = 0.8f;
Vector2 touchDeltaPosition;
public object y;
public object x;

/// <summary>
/// Hit counter shared by every zombie, not kept per zombie. Each hit lowers it, the hit that brings
/// it to 0 kills whatever was struck, and it then resets to 2.
/// </summary>
public int zombiePower = 2;
public int playerGunBurst = 30;
public int DplayerGunBurst = 8;
public int rlGunBurst = 1;
public int timeReload;
public int DtimeReload;
public int DFireTime;
public int countReload = 90; 
public int counterRL = 2;
int score;	
int bestScore;
public int zombieCollectionActive;
public RaycastHit hit;
public bool isLog;

[NonSerialized]
public static bool isSnipper;
[NonSerialized]
public static bool isPause;
public bool isRL;
public bool isReloadSec;
public bool isReloadDef;
public bool isReloadRL;
[NonSerialized]
public static bool isRocketFire;
public bool istexFire=true;
public bool isAdsPause=true;
public bool collectionActivation;	
public bool isGameOver;
public Texture snipper;	
public GUIText uiText;

public PlayerProperties SPlayerProperties;

public AudioClip ReloadSound;
public AudioClip FireSound;
public AudioClip TTFireSound;
public AudioClip EmptyBurstSound;
public AudioClip RLFireSound;
public AudioClip woodSound;
public AudioClip metalSound;
public AudioClip concreteSound;
public AudioClip zombieDye1;
public AudioClip zombieDye2;
public AudioClip buttonClick;
public AudioClip birdsAudio;
public AudioClip ThunderAudio;
public AudioClip windCrossing;
public AnimationClip aniFire;
public AnimationClip aniReload;
public AnimationClip aniGetHit;
public AnimationClip hit1;
public AnimationClip hit2;

/// <summary>
/// Screen size is read once when the component is created, and most rectangles below scale by SH so
/// they keep their proportions across aspect ratios.
/// </summary>
float SW = Screen.width;
float SH = Screen.height;
public GUISkin guiSkin;

Texture texPause;
Texture texFire;
Texture texReload;
Texture texSnipper;
Texture texRL;
Texture texSecGun;
Texture texDifGun;
Texture texStand;
Texture texSit;
Texture targetPointer;
Texture texDReload;
Texture clockBG;
Texture clockFG;
public Texture texResume;
public Texture texRestart;
public Texture texMenu;
Texture texBG;
Texture checkpointClear;
Texture texZombie;
Texture texPlayerBlood;

public float clockFGMaxWidth;
public float currentHealth;
private float startTime;
int btnHealthX;
int btnHealthY;
int btnHealthWidth;
int btnHealthHeight;

public GameObject cameraPos;
public Vector3 cameraVec;

//weapon availability properties
public int WEAPON_TT = 1;
public int WEAPON_GUN = 2;
public int WEAPON_RL = 3;
/// <summary>
/// Only the WEAPON_TT value has firing and reload code here, so with any other selection the fire
/// button draws but never shoots.
/// </summary>
public int SelWeapon = 1;
Rect rectFire;

public int zombieactive1;
public int zombieactive2;
public int zombieactive3;
public int zombieactive4;
public CharacterController character;
public FirstPersonControl fpcScript;

private bool zombieActive;
public bool isPlayBirdsAudio;
public bool isPlayThunderAudio;
public bool isPlayWindCrossingAudio;
public bool isDeathAds = true;

[NonSerialized]
public static float rotationSpeed = 130f;

public virtual void Start ()
{
	Invoke("ForBirdsAudio",1);
	Invoke("ForThunderAudio",1);
	Invoke("ForWindCrossingAudio",9);
	SelWeapon = WEAPON_TT;
	// Touch positions count y from the bottom, so y = 0.1·SH with height 0.216·SH covers roughly
	// the same band as the fire texture drawn at GUI y = 0.7·SH from the top.
	rectFire = new Rect (SW-(SH*0.237f),SH-(SH*0.9f),SH*0.216f,SH*0.216f);
	SPlayerProperties.loadPlayerProperties();
	// GetInt gives 0 when no best score has been saved yet.
	bestScore = PlayerPrefs.GetInt("bestScore");
	loadResources();
	startTime=10f;
	clockFGMaxWidth=clockFG.width;
	 currentHealth=100;
	btnHealthWidth=(int)(SH*0.332f);
	btnHealthHeight=(int)(SH*0.043f);
	btnHealthX=(int)(SH*0.17f);
	btnHealthY=(int)(SH*0.069f);	
	
	// OnGUI overwrites style 2's font size every pass, so only styles 0 and 1 keep these sizes.
	guiSkin.customStyles[0].fontSize = (int)(SH*0.035f);
	guiSkin.customStyles[1].fontSize = (int)(SH*0.055f);
	guiSkin.customStyles[2].fontSize = (int)(SW*0.05f);
}

public virtual void loadResources()
{
	texPause = (Texture) Resources.Load("texPause", typeof(Texture));	
	texFire = (Texture) Resources.Load("texFire", typeof(Texture));
	texReload = (Texture) Resources.Load("texReload", typeof(Texture));
	texSnipper = (Texture) Resources.Load("texSnipper", typeof(Texture));
	texRL = (Texture) Resources.Load("texRL", typeof(Texture));
	texSecGun = (Texture) Resources.Load("texSecGun", typeof(Texture));
	texDifGun = (Texture) Resources.Load("texDifGun", typeof(Texture));
	texStand = (Texture) Resources.Load("texStand", typeof(Texture));
	texSit = (Texture) Resources.Load("texSit", typeof(Texture));
	targetPointer = (Texture) Resources.Load("targetPointer", typeof(Texture ));
	texDReload = (Texture) Resources.Load("texDReload", typeof(Texture));
	clockBG = (Texture) Resources.Load("clockBG", typeof(Texture ));
	clockFG = (Texture) Resources.Load("clockFG", typeof(Texture));
	texResume = (Texture) Resources.Load("texResume", typeof(Texture));
	texRestart = (Texture) Resources.Load("texRestart", typeof(Texture));
	texMenu = (Texture) Resources.Load("texMenu", typeof(Texture));
	texBG = (Texture) Resources.Load("texBG", typeof(Texture));
	checkpointClear = (Texture) Resources.Load("texNextLevel", typeof(Texture));
	texZombie = (Texture) Resources.Load("texZombie", typeof(Texture));
	texPlayerBlood = (Texture) Resources.Load("texPlayerBlood", typeof(Texture));
}


public virtual void Update () 
{
	// Escape toggles pause and mutes or unmutes at once. The sound-setting block below can then
	// override the unmute on the same frame.
	if(Input.GetKeyDown(KeyCode.Escape))
	{
			isPause=!isPause;	
			if(isPause)
				AudioListener.volume=0;		
			else
				AudioListener.volume=1;
	}
	
	// The sound setting decides the volume every frame, but a pause keeps it at 0. Any stored value
	// other than "False" is rewritten as "True", so the later "True" checks pass even when the key
	// was never set.
	if(PlayerPrefs.GetString("SoundOn") == "False")
		AudioListener.volume = 0;
	else
	{
		PlayerPrefs.SetString("SoundOn", "True");
		if(!isPause)
			AudioListener.volume = 1;
	}
	
	if(!SPlayerProperties.GunTT.animation.isPlaying && SelWeapon == WEAPON_TT)
	 {
			Vector3 characterPosition = character.transform.position;
			characterPosition.y = character.transform.position.y;
			character.transform.position = characterPosition;
	 }
	// Returning here leaves the ambient flags and wave checks untouched while paused, so a sound
	// that came due during the pause plays on the first unpaused frame.
	if(isPause)
		return;
		
	if(PlayerProperties.playerHealth>0)
	{
		if(isPlayBirdsAudio)
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioSource.PlayClipAtPoint(birdsAudio , transform.position);
			isPlayBirdsAudio = false;
		}
		if(isPlayThunderAudio)
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioSource.PlayClipAtPoint(ThunderAudio , transform.position);
			isPlayThunderAudio = false;
		}
		if(isPlayWindCrossingAudio)
		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioSource.PlayClipAtPoint(windCrossing , transform.position);
			isPlayWindCrossingAudio = false;
		}
	}
	
	// Each of the four blocks runs at most once, guarded by its zombieactiveN flag. It needs the
	// current wave to be active with no CapsuleColliders left under it, plus collectionActivation
	// from the delayed call. Each block clears collectionActivation, so only one wave opens per
	// cleared wave. Example: wave 0 is emptied, OnGUI arms a 5 s Invoke,
	// ActivateNextZombiesCollection sets the flag, and this block shows collection 1 and moves the
	// index to 1.
	if(zombieCollection[zombieCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && zombieCollection[zombieCollectionActive].activeSelf && collectionActivation && zombieactive1==0)
	{
			zombieCollection[1].SetActive(true);
			collectionActivation=false;
			zombieCollectionActive=1;
			print("level 1");
			zombieactive1=1;
	}
	
	if(zombieCollection[zombieCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && zombieCollection[zombieCollectionActive].activeSelf && collectionActivation && zombieactive2==0)
	{
			print("zombies activated");
			zombieCollection[2].SetActive(true);
			collectionActivation=false;
			zombieCollectionActive=2;
			zombieactive2=1;
	}
	
	if( zombieCollection[zombieCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && zombieCollection[zombieCollectionActive].activeSelf && collectionActivation && zombieactive3==0)
	{
			zombieCollection[3].SetActive(true);
			collectionActivation=false;
			zombieCollectionActive=3;
			zombieactive3=1;
	}
	
	if(zombieCollection[zombieCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0  && zombieCollection[zombieCollectionActive].activeSelf && collectionActivation && zombieactive4==0)
	{
			zombieCollection[4].SetActive(true);
			collectionActivation=false;
			zombieCollectionActive=4;
			zombieactive4=1;
	}
}

public virtual void OnGUI () 
{
	GUI.skin = guiSkin;
	guiSkin.customStyles[2].fontSize = Screen.width/40;
	guiSkin.customStyles[3].fontSize = Screen.width/10;
	GUI.Label (new Rect (SH*0.03f, SH*0.19f, SH *0.2f, SH *0.2f), "Score : " + score, guiSkin.customStyles[2]);
	GUI.Label (new Rect (SH*0.03f, SH*0.25f, SH *0.2f, SH *0.2f), "Best    : " + PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[2]);
	// OnGUI runs several times per frame, so zombieActive keeps a single 5 s activation pending.
	// The checkpoint banner shows while the wave is empty.
	// Once the activation has run, none is armed again until Update opens the next wave.
	if(zombieCollection[zombieCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
	{
		if(!zombieActive && !collectionActivation)
		{
			Invoke("ActivateNextZombiesCollection", 5);
			zombieActive = true;
		}
		GUI.DrawTexture(new Rect((SH*0.55f),(SH*0.05f),(SH*0.5f),(SH*0.1f)),checkpointClear);	
	}
	if(!isPause && !(PlayerProperties.playerHealth<=0))
		DrawGamePlayGUI();
	
	if(isPause)
		DrawPauseDialog();
	
	if(!(PlayerProperties.playerHealth<=0) && !isPause)
		GUI.DrawTexture(new Rect((SW/2)-(targetPointer.width/3.7f),(SH/2)-(targetPointer.height/3.4f),targetPointer.width/2,targetPointer.height/2),targetPointer);
	
	if(!(PlayerProperties.playerHealth>0))
	{
		fpcScript.enabled = false;
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
		
		// isDeathAds is only ever set back to true by reloading the scene, so the interstitial ad
		// shows once per death screen rather than every OnGUI pass.
		if(isDeathAds)
		{
			// Function to Show Ads
			HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.show (string.Empty);
			isDeathAds = false;
		}
		
	// The best score is saved as soon as the death screen draws, before the player presses any
	// button.
	if(score>bestScore)
		{
			bestScore = score;
			PlayerPrefs.SetInt("bestScore", bestScore);			
			PlayerPrefs.Save();
		}
		GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
		GUI.Label(new Rect((SH*0.39f), (SH*0.15f), (SH*0.5f), (SH*0.2f)), "Game Over" , guiSkin.customStyles[3]);
		
		
		// isPause is static and survives the scene load, so it is cleared before loading scene 2.
		if (GUI.Button(new Rect((SW*0.30f),(SH*0.47f), Screen.width*0.2f, Screen.width*0.063f),"", guiSkin.customStyles[18])) 
   		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			isPause = false;
			Application.LoadLevel(2);
   		}
		if (GUI.Button(new Rect((SW*0.59f),(SH*0.47f), Screen.width*0.2f, Screen.width*0.063f),"", guiSkin.customStyles[19])) 
   		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			Application.LoadLevel(1);
   		}
	}
	
	float healthBarWidth;
	// playerHealth runs 0–1000 while currentHealth starts at 100. At exactly 1000 the bar uses
	// currentHealth/100, which is full width from Start's value. Otherwise currentHealth takes the
	// health itself, so 500 gives 0.5 × btnHealthWidth / 1.23.
	if(PlayerProperties.playerHealth == 1000)
		healthBarWidth=currentHealth/100*btnHealthWidth/1.23f;
	else
	{
		currentHealth=PlayerProperties.playerHealth;
		healthBarWidth=currentHealth/1000*btnHealthWidth/1.23f;

	}
		// The height works out to −0.6 × btnHealthHeight, so the bar extends upward from y = 1.55
		// × btnHealthY.
		GUI.DrawTexture(new Rect((SH*0.21f),btnHealthY+btnHealthY*0.55f,healthBarWidth,btnHealthHeight-btnHealthHeight*1.6f),clockFG);
	
	GUI.DrawTexture(new Rect(btnHealthX,btnHealthY,btnHealthWidth,btnHealthHeight),clockBG);
}

/// <summary>
/// Called on every OnGUI pass while paused. Each pass disables movement and the on-screen controls,
/// and DrawGamePlayGUI turns them back on once the game resumes.
/// </summary>
public virtual void DrawPauseDialog ()
{

		
		fpcScript.enabled = false;
		JoystickBG.SetActive(false);
		JoystickGameObj.SetActive(false);
		touchPad.SetActive(false);
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth;
		guiSkin.horizontalSlider.fixedHeight =  btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth*0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;	
		GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);

		guiSkin.customStyles[0].fontSize = Screen.width/10;
		GUI.Label(new Rect((SH*0.4f), (SH*0.15f), (SH*0.6f), (SH*0.2f)), "Paused", guiSkin.customStyles[0]);	
		
			// Resume Button Design
		if (GUI.Button(new Rect((SW*0.18f),(SH*0.47f), Screen.width*0.2f, Screen.width*0.063f),"", guiSkin.customStyles[15])) 
   		{
			// Resume forces the volume to 1, but Update's sound-setting check mutes it again on
			// the next frame when sound is turned off.
			AudioListener.volume = 1;
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			isPause = false;
   		}
		if (GUI.Button(new Rect((SW*0.42f),(SH*0.47f), Screen.width*0.2f, Screen.width*0.063f),"", guiSkin.customStyles[25]))
		{
			AudioListener.volume = 1;
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
			isPause = false;
			Application.LoadLevel(2);	
			isAdsPause = true;
		}
		if (GUI.Button(new Rect((SW*0.66f),(SH*0.47f), Screen.width*0.2f, Screen.width*0.063f),"", guiSkin.customStyles[16])) 
		{
				audio.PlayOneShot(buttonClick,2);
			if(PlayerPrefs.GetString("SoundOn") == "True")
				AudioListener.volume = 1;
			isPause = false;
			Application.LoadLevel(1);
			isAdsPause = true;
		}	
}

public virtual void DrawGamePlayGUI ()
{	
		// Controls are re-enabled on every pass, which undoes what DrawPauseDialog and the death
		// screen turned off.
		fpcScript.enabled = true;
		JoystickBG.SetActive(true);
		JoystickGameObj.SetActive(true);
		touchPad.SetActive(true);
		
		GUI.Label (new Rect (SH*0.03f, SH*0.40f, SH *0.23f, SH*0.116f), texDifGun, guiSkin.customStyles[0]);//texture Pos
		GUI.Label (new Rect (SH*0.12f, SH*0.45f, SH *0.25f, SH *0.25f), DplayerGunBurst + " / ∞", guiSkin.customStyles[1]);//text for bullets count
		for (int i=0;i<Input.touchCount;i++){
			// Any touch inside rectFire marks the button as pressed for this pass, so the texture
			// is drawn 5 px up-left and slightly larger.
			if(rectFire.Contains(Input.GetTouch(i).position) && Input.touchCount > 0){
				istexFire = false;
			// Firing also waits for the pistol animation to stop, so the fire and reload clips
			// limit the rate of fire.
			if(SelWeapon == WEAPON_TT && DtimeReload >= 0 && DplayerGunBurst>0 && !SPlayerProperties.GunTT.animation.isPlaying){
				CameraJerk();
			}
				if(!istexFire){
					// While pressed, the fire texture is drawn 5 px up and left and 2% of SH
					// larger.
					GUI.DrawTexture(new Rect((SW-(SH*0.237f))-5,(SH*0.7f)-5,SH*0.236f,SH*0.236f),texFire);
				}else{
					GUI.DrawTexture(new Rect((SW-(SH*0.237f)),(SH*0.7f),SH*0.216f,SH*0.216f),texFire);
				}	
			}
		}
		// istexFire is reset right after it is drawn, so the pressed look lasts only while a touch
		// stays in the button on each pass.
		if(!istexFire){
			istexFire = true;
			GUI.DrawTexture(new Rect((SW-(SH*0.237f))-5,(SH*0.7f)-5,SH*0.236f,SH*0.236f),texFire);
		}else{
			GUI.DrawTexture(new Rect((SW-(SH*0.237f)),(SH*0.7f),SH*0.216f,SH*0.216f),texFire);
		}	

	// check if we should pause
		if(PlayerProperties.playerHealth>0 && GUI.Button(new Rect((SW*0.02f),(SH*0.07f), SH*0.108f, SH*0.108f),"", guiSkin.customStyles[17])) 
   		{
			if(PlayerPrefs.GetString("SoundOn") == "True")
				audio.PlayOneShot(buttonClick,2);
	      			isPause = true;
				AudioListener.volume=0;
	   	
   		}
}
	
public virtual void CameraJerk ()
{		
	if(SelWeapon == WEAPON_TT)
	{
		// Time.time plus half a second, truncated to whole seconds: 12.7 s gives 13.
		DFireTime=(int)(Time.time + 0.5f);
		if(DplayerGunBurst > 0 )
		{
			SPlayerProperties.GunTT.animation.Play("TTFire");
			AudioSource.PlayClipAtPoint(TTFireSound, transform.position);
			checkHit();
			Vector3 characterPosition = character.transform.position;
			characterPosition.y = transform.position.y;
			character.transform.position = characterPosition;
			// When the eighth round is spent, ReloadWeapon refills the magazine and plays
			// TTReload. That clip then blocks firing until it ends.
			DplayerGunBurst--;	
				if(DplayerGunBurst <= 0)
					ReloadWeapon();
		}
	}
}
public virtual void ReloadWeapon ()
{
	if(SelWeapon == WEAPON_TT)
		{
			SPlayerProperties.GunTT.animation.Play("TTReload");
			DplayerGunBurst = 8;
		}

}

public virtual void checkHit() 
{
	// The ray starts from the viewport centre (0.5, 0.5), where the crosshair is drawn. Raycast
	// stores its result in the hit field that HitZombie reads.
	Ray ray = Camera.main.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0));
	
	if (Physics.Raycast (ray, out hit)) 
	{	
		
		Debug.DrawLine(transform.position, hit.point, Color.red);
		
		string hit_tag = hit.collider.tag;
		// Hit a zombie
		if (hit_tag == "Zombie") 
		{
			HitZombie();
		}
		// Hit a Human
		else if (hit_tag == "Human") 
		{
			GameObject effect = (GameObject)Instantiate(bloodEffect,hit.point, transform.rotation);	
			Destroy(effect.gameObject,0.5f);
		}
		// Hit a solid object (impact sound and particles)
		else if (hit_tag == "Metal")
		{
			GameObject effect = (GameObject)Instantiate(metalEffect,hit.point, transform.rotation);	
			Destroy(effect.gameObject,1);
			AudioSource.PlayClipAtPoint(metalSound, transform.position);
		}
		else if (hit_tag == "Concrete")
		{
			GameObject effect = (GameObject)Instantiate(concreteEffect,hit.point, transform.rotation);	
			Destroy(effect.gameObject,0.7f);
			AudioSource.PlayClipAtPoint(concreteSound, transform.position);
		}
		else if (hit_tag == "Dirt")
		{
			GameObject effect = (GameObject)Instantiate(dirtEffect,hit.point, transform.rotation);	
			Destroy(effect.gameObject,1);
		}
		else if (hit_tag == "Health")
		{
			// Health is set just below 1000 so the bar takes its else branch and updates
			// currentHealth. At exactly 1000 the bar would keep an older currentHealth and draw
			// the wrong width.
			PlayerProperties.playerHealth = 1000-0.0001f;
			hit.collider.gameObject.SetActive(false);
		}
	}
}

public virtual void CheckpointClear ()
{

}

public virtual void HitZombie ()
{
			GameObject effect = (GameObject)Instantiate(bloodEffect,hit.point, transform.rotation);
			Destroy(effect.gameObject,0.5f);
		// Because the counter is shared, hitting zombie A once and then zombie B once kills B.
		zombiePower--;

		if(zombiePower == 0)
		{
			// Turning off the collider stops later shots from hitting the dying zombie, and the
			// wave empties once the Destroy below removes it.
			hit.collider.enabled = false;
				score+=10;
			// The integer Range excludes its upper bound, so each death animation is picked half
			// the time.
			int random = UnityEngine.Random.Range(0, 2);  
				if(random == 1)
				{					
				audio.PlayOneShot(zombieDye1,2);
				hit.collider.gameObject.animation["fallBack"].layer = 3;
				hit.collider.gameObject.animation.Play("fallBack");
				hit.collider.rigidbody.constraints =  RigidbodyConstraints.FreezeRotationX|
													RigidbodyConstraints.FreezeRotationY | 
													RigidbodyConstraints.FreezeRotationZ |
													RigidbodyConstraints.FreezePosition; 		
				}
				else
				{
				audio.PlayOneShot(zombieDye2,2);
				hit.collider.gameObject.animation["fallToFace"].layer = 4;
				hit.collider.gameObject.animation.Play("fallToFace");
				hit.collider.rigidbody.constraints =  RigidbodyConstraints.FreezeRotationX|
													RigidbodyConstraints.FreezeRotationY | 
													RigidbodyConstraints.FreezeRotationZ |
													RigidbodyConstraints.FreezePosition; 
				}
				// The two-second delay lets the fall animation play before the zombie is removed.
				Destroy(hit.collider.gameObject,2.0f);
				zombiePower = 2;		
		}
}

public virtual void ActivateNextZombiesCollection ()
{
	// Clearing zombieActive lets OnGUI arm the next delay after Update has opened another wave.
	collectionActivation = true;
	zombieActive = false;
}

public virtual void ForBirdsAudio ()
{
	isPlayBirdsAudio = true;
	// Each ambient routine reschedules itself, so birds repeat every 15 s, thunder every 20 s and
	// wind every 9 s. They only raise flags, and Update plays the sound and clears the flag.
	Invoke("ForBirdsAudio",15);
}

public virtual void ForThunderAudio ()
{
	isPlayThunderAudio = true;
	Invoke("ForThunderAudio",20);
}

public virtual void ForWindCrossingAudio ()
{
	isPlayWindCrossingAudio = true;
	Invoke("ForWindCrossingAudio",9);
}

}
