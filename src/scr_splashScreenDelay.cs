using UnityEngine;
using System.Collections;

public class scr_splashScreenDelay : MonoBehaviour {

	public float delayTime = 1.0f; // first created

	public float delayTime2=6.0f; // after created

	/// <summary>
	/// Plays audio after delayTime, then loads scn_menu after a further delayTime2, seven seconds
	/// in total by default.
	/// </summary>
	IEnumerator Start() {

		// delay1
		yield return new WaitForSeconds(delayTime);

		// audio
		GetComponent<AudioSource>().Play ();

		// delay2
		yield return new WaitForSeconds(delayTime2);

		// load function
		Application.LoadLevel("scn_menu");
	}
}
