using UnityEngine;

/// <summary>
/// On-screen stick: a touch held on the left half of the screen drags it from its centre near the
/// bottom left. position runs from -1 to 1 on each axis.
/// </summary>
[System.Serializable]
public class Joystick : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isPlayerMoveActive;
	public Vector2 position;

	public virtual void Update()
	{
		Vector2 centre = new Vector2(Screen.height * 0.2f, Screen.height * 0.2f);
		position = Vector2.zero;
		for (int i = 0; i < Input.touchCount; i++)
			if (Input.GetTouch(i).position.x < Screen.width / 2)
				position = Vector2.ClampMagnitude((Input.GetTouch(i).position - centre) / (Screen.height * 0.1f), 1);
		isPlayerMoveActive = position.magnitude > 0;
	}
}
