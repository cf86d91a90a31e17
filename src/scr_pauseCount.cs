/*
 * Plays a four-second countdown: timeLeft drops by the frame time, and the three, two, one and
 * start sprites each show for one second. The object destroys itself once timeLeft reaches zero.
 */
using UnityEngine;

public class scr_pauseCount : MonoBehaviour {

	// scripts
	scr_dontDestroy scrDontDestroy;

	// floats
	public float timeLeft;

	// count sprites
	public Sprite three;
	public Sprite two;
	public Sprite one;
	public Sprite start;

	// bool for audio
	bool hasPlayed;

	void Start () {
	
		// finding spr
		GameObject find = GameObject.Find ("backgroundSND");
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();

		// float start
		timeLeft = 4f;

		// audio
		hasPlayed = false;
	}
	
	void Update () {
	
		// Example: at timeLeft 2.4 the (2, 3] band holds, so sprite two shows.
		timeLeft -= Time.deltaTime;

		// three
		if (timeLeft <= 4 && timeLeft > 3) {
			GetComponent<SpriteRenderer>().sprite = three;

		}

		// two
		else if (timeLeft <= 3 && timeLeft > 2) {
			GetComponent<SpriteRenderer>().sprite = two;

		}

		// one
		else if (timeLeft <= 2 && timeLeft > 1) {
			GetComponent<SpriteRenderer>().sprite = one;

		}

		// start
		else if (timeLeft <= 1 && timeLeft > 0.00f) {
			GetComponent<SpriteRenderer>().sprite = start;
		}

		// destroy it
		else if (timeLeft <= 0) {
			Destroy (gameObject);

		}
	}

	/// <summary>
	/// Empty, and nothing here calls it.
	/// </summary>
	void playSound() {

	}
}
