/*
 * Holds three leaf materials and a float; Start and Update are empty.
 */
using UnityEngine;

public class scr_leavesRandom : MonoBehaviour {

	// vars
	float randomLeaves;

	// particle materials
	public Material leaves1;
	public Material leaves2;
	public Material leaves3;

	void Start() {

	}

	void Update() {

	}
}
