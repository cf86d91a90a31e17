/*
 * Shows this object's sprite only while the shared paused flag is true, checked every frame. An
 * object named bg_dark is also tinted to half opacity at start.
 */
using UnityEngine;

public class scr_pauseController : MonoBehaviour {

	// scripts
	scr_dontDestroy scrDontDestroy;

	// fade alpha
	private float fadeAlpha = 0.5f;
	
	void Start () {

		GameObject find = GameObject.Find ("backgroundSND");
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();

		if (gameObject.name == "bg_dark") {

			GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, fadeAlpha);

		}
	}
	
	void Update () {

		// bg dark
		if (scrDontDestroy.paused == true) {

			gameObject.GetComponent<SpriteRenderer>().enabled=true;

		}

		else if (scrDontDestroy.paused == false) {
			
			gameObject.GetComponent<SpriteRenderer>().enabled=false;
			
		}
	}
}
