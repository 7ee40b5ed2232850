using UnityEngine;

/// <summary>
/// Keeps the weapon that PlayerProperties selects for the player.
/// </summary>
[System.Serializable]
public class PlayerRotation : MonoBehaviour
{
	public int SelWeapon;
}
