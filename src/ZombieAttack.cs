using UnityEngine;

/// <summary>
/// A zombie's attack: while the zombie is alive (its collider enabled) and the player is within
/// reach, it takes the player's health at a set rate.
/// </summary>
[System.Serializable]
public class ZombieAttack : MonoBehaviour
{
	public Transform player;
	public float reach = 2;
	public float healthPerSecond = 100;

	public virtual void Update()
	{
		if (GetComponent<Collider>().enabled && Vector3.Distance(transform.position, player.position) <= reach)
			PlayerProperties.playerHealth -= healthPerSecond * Time.deltaTime;
	}
}
