using UnityEngine;
using Prime31;

/// <summary>
/// The game-over screen's share button; restarting ends the Facebook session through it.
/// </summary>
public class scr_btn_fb : MonoBehaviour {

	public void CanLogOFF() {
		FacebookSession.logout();
	}
}
