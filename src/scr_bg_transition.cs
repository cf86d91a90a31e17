/*
 * Steps a four-slot background carousel back and forth and switches the matching background sound.
 * Each slot object sits at the origin while shown and is parked at x = -20 otherwise. count (1 to
 * 4) tracks the current slot, and playSound runs one below it. forward and backward move the slots
 * and shift both counters, then call Sound. Sound writes a sound name into the shared
 * scr_dontDestroy found on backgroundSND and asks it to play.
 */
using UnityEngine;

public class scr_bg_transition : MonoBehaviour {

	// integer
	public int count;
	public int maxCount;

	// string
	public string bg;

	// play shit
	int playSound;

	// text script
	scr_dontDestroy scrDontDestroy;

	// bg objs
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject pos4;

	// float for pos2 moving .. depends on player pref
	float pos2Loc;

	/// <summary>
	/// playSound is still 0 here, so the fence sound set below matches what Sound would pick for
	/// the first slot.
	/// </summary>
	void Start () {
	
		// you start at one
		count = 1;

		// max
		maxCount = 4;

		// set background
		bg = "fence";

		// text manager
		GameObject find = GameObject.Find ("backgroundSND");
		// Requires a scene object named backgroundSND that carries scr_dontDestroy, or this lookup
		// yields nothing to use.
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();

		// set sound
		scrDontDestroy.whichSound = "bg_fence";
		scrDontDestroy.playBGTemp ();

		// loading the players bg
		pos1.transform.position = new Vector3 (0, 0, 0);


	}
	
	void Update () {
	
	}

	// going forward
	public void forward() {

		// moving
		if (count == 1) {
			
			// Slots are shown in the order pos1, pos3, pos2, pos4. Neither forward nor backward
			// checks maxCount: forward at count 4 and backward at count 1 match no branch, so only
			// the counters change.
			pos1.transform.position = new Vector3 (-20, 0, 0);
			pos2.transform.position = new Vector3 (-20, 0, 0);
			pos3.transform.position = new Vector3 (0, 0, 0);
			pos4.transform.position = new Vector3 (-20, 0, 0);
		}

		// moving
		else if (count == 2) {
			
			pos1.transform.position = new Vector3 (-20, 0, 0);
			pos2.transform.position = new Vector3 (0, 0, 0);
			pos3.transform.position = new Vector3 (-20, 0, 0);
			pos4.transform.position = new Vector3 (-20, 0, 0);
		}

		// moving
		else if (count == 3) {
			
			pos1.transform.position = new Vector3 (-20, 0, 0);
			pos2.transform.position = new Vector3 (-20, 0, 0);
			pos3.transform.position = new Vector3 (-20, 0, 0);
			pos4.transform.position = new Vector3 (0, 0, 0);
		}

		// count up
		count++;

		// sound statements
		playSound++;
		// Example: forward from count 2 shows pos2, sets count to 3 and playSound to 2, and Sound
		// then picks bg_fall.
		Sound ();

	}

	// going backward
	public void backward() {

		// moving
		if (count == 2) {
			
			// Each branch undoes the forward step taken from the count below it, e.g. count 3
			// restores the count-2 layout with pos3 shown.
			pos1.transform.position = new Vector3 (0, 0, 0);
			pos2.transform.position = new Vector3 (-20, 0, 0);
			pos3.transform.position = new Vector3 (-20, 0, 0);
			pos4.transform.position = new Vector3 (-20, 0, 0);
		}

		// moving
		else if (count == 3) {
			
			pos1.transform.position = new Vector3 (-20, 0, 0);
			pos2.transform.position = new Vector3 (-20, 0, 0);
			pos3.transform.position = new Vector3 (0, 0, 0);
			pos4.transform.position = new Vector3 (-20, 0, 0);
		}

		// moving
		else if (count == 4) {
			
			pos1.transform.position = new Vector3 (-20, 0, 0);
			pos2.transform.position = new Vector3 (0, 0, 0);
			pos3.transform.position = new Vector3 (-20, 0, 0);
			pos4.transform.position = new Vector3 (-20, 0, 0);
		}

		// count down
		count--;

		// sound statements
		playSound--;
		Sound ();
		 
	}

	// the sound
	public void Sound() {

		// statements
		if (playSound == 0) {

			// A playSound outside 0 to 3 matches no branch, so the previous whichSound is kept and
			// replayed.
			scrDontDestroy.whichSound = "bg_fence";

		} else if (playSound == 1) {
			
			scrDontDestroy.whichSound = "bg_snow";

		} else if (playSound == 2) {
			
			scrDontDestroy.whichSound = "bg_fall";
			
		} else if (playSound == 3) {
			
			scrDontDestroy.whichSound = "bg_night";
		}
		
		// playing
		print (playSound);
		scrDontDestroy.playBGTemp ();
	}
}
