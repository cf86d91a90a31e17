/*
 * Exposes an invis flag in the Inspector; Start and Update do nothing.
 */
using UnityEngine;

public class scr_invisGui : MonoBehaviour {

	// scripts
	scr_count scrCount;

	// invisble
	public bool invis;

	void Start() {

	}

	void Update() {

	}
}
