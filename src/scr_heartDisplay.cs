/*
 * Shows or hides one heart of a ten-heart lives bar. The same script sits on each heart object,
 * and the object's exact name sets its threshold: spr_heart is 1, spr_heart2 is 2, and so on up to
 * spr_heart10 at 10. Every frame the heart's sprite is enabled when the shared lives value reaches
 * that threshold and disabled below it. The names are compared for equality, so spr_heart10 never
 * matches spr_heart, and an object with any other name changes nothing.
 */
using UnityEngine;

public class scr_heartDisplay : MonoBehaviour {

	// scripts
	scr_dontDestroy scrDontDestroy;

	void Start() {

		GameObject find = GameObject.Find ("backgroundSND");
		// The lives count is read from this shared component every frame.
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();

	}
	
	void Update() {

		// heart 1
		if (gameObject.name == "spr_heart") {

			// Example: with lives 3, hearts 1 to 3 are drawn and hearts 4 to 10 are hidden.
			if (scrDontDestroy.lives >= 1) {

				// Only the sprite is hidden, so the heart keeps running Update and comes back
				// when lives rise again.
				GetComponent<SpriteRenderer>().enabled = true;
			}

			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 2
		else if (gameObject.name == "spr_heart2") {
			
			if (scrDontDestroy.lives >= 2) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 3
		else if (gameObject.name == "spr_heart3") {
			
			if (scrDontDestroy.lives >= 3) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 4
		else if (gameObject.name == "spr_heart4") {
			
			if (scrDontDestroy.lives >= 4) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}
		
		// heart 5
		else if (gameObject.name == "spr_heart5") {
			
			if (scrDontDestroy.lives >= 5) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 6
		else if (gameObject.name == "spr_heart6") {
			
			if (scrDontDestroy.lives >= 6) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 7
		else if (gameObject.name == "spr_heart7") {
			
			if (scrDontDestroy.lives >= 7) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 8
		else if (gameObject.name == "spr_heart8") {
			
			if (scrDontDestroy.lives >= 8) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 9
		else if (gameObject.name == "spr_heart9") {
			
			if (scrDontDestroy.lives >= 9) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}

		// heart 10
		else if (gameObject.name == "spr_heart10") {
			
			if (scrDontDestroy.lives >= 10) {
				
				GetComponent<SpriteRenderer>().enabled = true;
			}
			
			else {
				
				// With lives 10 or more, all ten hearts show.
				GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}
}
