/*
 * Every frame, writes the shared lives value as "n/10" into a GUIText and a TextMesh; lives 7
 * shows 7/10.
 */
using UnityEngine;

public class scr_heartText : MonoBehaviour {

	// scripts
	scr_dontDestroy scrDontDestroy;

	// UI
	public GUIText heartText;
	public TextMesh newHeartText;

	void Start() {
		GameObject find = GameObject.Find ("backgroundSND");
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();
	}
	
	void Update() {
		heartText.text = "" + scrDontDestroy.lives + "/10";
		newHeartText.text = "" + scrDontDestroy.lives + "/10";
	}
}
