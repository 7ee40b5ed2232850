/*
 * Holds the player's ammo, armour, grenades and a static health shared with PlayerFire, which
 * starts at 1000 in Start and in resetPlayerProperties. Every frame it plays a breathing animation
 * that speeds up while the player moves.
 */
using UnityEngine;

	[System.Serializable]
	public class PlayerProperties : MonoBehaviour
	{

	public PlayerRotation SPlayerRotation;
	public GameObject GunTT;
	public int playerAmmos;
	public int playerArmorPower;
	public int playerGernadesHave;
	[System.NonSerialized]
	public static float	playerHealth;

	public virtual void Start ()
		{
			playerAmmos = 30;
			playerArmorPower = 0;
			playerGernadesHave = 0;
			playerHealth = 1000;
		}
		
	public virtual void Update ()
	{
		// On Windows Phone the movement flag comes from FPSInputController; every other platform
		// reads it from Joystick.
		if(Application.platform == RuntimePlatform.WP8Player)
			{
				if(FPSInputController.isPlayerMoveActive)
				{
					GameObject.Find("BreathAnim").animation.Play("BreathSimple");
					GameObject.Find("BreathAnim").animation["BreathSimple"].speed = 4;
				}
				else
					GameObject.Find("BreathAnim").animation.Play("IdleBreath");
			}
		else
			{
				if(Joystick.isPlayerMoveActive)
				{
					GameObject.Find("BreathAnim").animation.Play("BreathSimple");
					GameObject.Find("BreathAnim").animation["BreathSimple"].speed = 4;
				}	
				else
					GameObject.Find("BreathAnim").animation.Play("IdleBreath");
			}
	}
	
	public virtual void resetPlayerProperties()
	{
		playerAmmos = 30;
		playerArmorPower = 0;
		playerGernadesHave = 0;
		playerHealth = 1000;
	}
	
	public virtual void savePlayerProperties()
	{
		print("savePlayerProperties");
	}

	public virtual void loadPlayerProperties()
	{
		// Only gun 1 has handling: it sets the rotation script's weapon and shows GunTT.
		if(PlayerPrefs.GetInt("SelectedGun") == 1){
			SPlayerRotation.SelWeapon = 1;
			GunTT.SetActive(true);
		}
	}
}
