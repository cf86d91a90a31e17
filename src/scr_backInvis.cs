using UnityEngine;

public class scr_backInvis : MonoBehaviour {
	
	private string clicked = "nothing";
	private bool isMouseInside;
	
	void Start () {

	}
	
	// basically just exit from stage buttons
	void Update () {
		// button enlarges when the level is loaded in and when the level is loaded and the button is left clicked
		if (isMouseInside && Input.GetMouseButtonDown (0)){

			
			// logic below checks to see if you are on specific screens before doing whatever you clicked.
	
			if (Application.loadedLevelName == "scn_instructions"){
				transform.localScale = new Vector3 (0.8f, 0.8f, 0);
				// Plays this object's own AudioSource, so one must be attached.
				GetComponent<AudioSource>().Play();
				
				if (name == "spr_btn_back"){
					clicked = "Back";
				}
				
			}		
		}
		
		// just unenlarges the quickbuttons, then loads the appropriate level.
		else if  (Input.GetMouseButtonUp (0)){
			
			// logic below checks to see if you are on specific screens before doing whatever you clicked.
			
				if (Application.loadedLevelName == "scn_instructions"){
				transform.localScale = new Vector3 (1.0f, 1.0f, 0);
				
				if (clicked == "Back"){
					Application.LoadLevel("scn_menu2");
				}

			}
		}
	}
	
	// isMouseInside = true so the buttons are clickable.
	void OnMouseOver() {
		isMouseInside = true;
	}
	
	// isMouseInside = false so the buttons are not clickable.
	void OnMouseExit() {
		isMouseInside = false;
	}
}
