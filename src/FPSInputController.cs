using UnityEngine;

/// <summary>
/// Movement input where there is no on-screen stick (WP8): raised while the movement axes are off zero.
/// </summary>
[System.Serializable]
public class FPSInputController : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isPlayerMoveActive;

	public virtual void Update()
	{
		isPlayerMoveActive = Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0;
	}
}
