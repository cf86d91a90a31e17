/*
 * Tints the material selectedColour while a touch is down or staying, and defaultColour after
 * touch up or exit.
 */
using UnityEngine;

public class Button : MonoBehaviour {
	
	public Color defaultColour;
	public Color selectedColour;
	
	private Material mat;

	// Use this for initialization
	void Start () {
	
		mat = GetComponent<Renderer>().material;

	}
	
	void OnTouchDown() {
		mat.color = selectedColour;
	}
	
	void OnTouchUp() {
		mat.color = defaultColour;
	}
	
	void OnTouchStay() {
		mat.color = selectedColour;
	}
	
	void OnTouchExit() {
		mat.color = defaultColour;
	}
}
