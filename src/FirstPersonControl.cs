using UnityEngine;

/// <summary>
/// While enabled, walks the player's CharacterController by the stick: up is forward, right is right.
/// </summary>
[System.Serializable]
public class FirstPersonControl : MonoBehaviour
{
	public Joystick moveJoystick;
	public float speed = 5;

	public virtual void Update()
	{
		GetComponent<CharacterController>().Move(new Vector3(moveJoystick.position.x, 0, moveJoystick.position.y) * speed * Time.deltaTime);
	}
}
