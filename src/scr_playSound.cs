/*
 * Plays this object's AudioSource when playSound is called.
 */
using UnityEngine;

public class scr_playSound : MonoBehaviour {

	void Start () {

	}
	
	void Update () {

	}

	public void playSound() {

		GetComponent<AudioSource>().Play ();
	}
}
