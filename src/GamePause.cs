using UnityEngine;

/// <summary>
/// Pausing the game: each call of Pause toggles blnPause, and time stands still while it is set.
/// </summary>
public class GamePause : MonoBehaviour {

	public static bool blnPause = false;

	public static void Pause() {
		blnPause = !blnPause;
		// Movement, timers and delayed destroys all follow the time scale, so 0 freezes the level.
		Time.timeScale = blnPause ? 0.0f : 1.0f;
	}
}
