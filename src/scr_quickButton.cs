using UnityEngine;
using Soomla;
using Soomla.Store;

/// <summary>
/// OnMouseOver and OnMouseExit are sent only to objects with a Collider or Collider2D.
/// </summary>
public class scr_quickButton : MonoBehaviour {
	
	private scr_dontDestroy scrDontDestroy;
	
	/// <summary>
	/// "nothing" matches no case, so a release without an earlier press on a known button loads no
	/// scene.
	/// </summary>
	private string clicked = "nothing";
	private bool isMouseInside;
	public bool canClick;
	
	void Start () {
// Needs an object named "backgroundSND" carrying scr_dontDestroy for the click sound.
GameObject backgroundSND= GameObject.Find ("backgroundSND");
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy>();
	}
	
	/// <summary>
	/// A press enlarges the button and records its name; a release inside resizes it and loads the
	/// scene for the recorded name.
	/// </summary>
	void Update () {
		// buttons enlarge when a level is loaded in and when the level is loaded and the button is left clicked
		if (isMouseInside && Input.GetMouseButtonDown (0)){


			
			// FB chooser buttons, login, guest buttons
			if (Application.loadedLevelName == "scn_FB"){
				transform.localScale = new Vector3 (1.2f, 1.2f, 0);
				scrDontDestroy.playClickSound();
				
				
				if (name == "login_guest"){
					clicked = "Guest";
				}


			}		
			
			// no ads screen error, exit buttons
			else if (Application.loadedLevelName == "scn_error"){
				transform.localScale = new Vector3 (1.2f, 1.2f, 0);
				scrDontDestroy.playClickSound();
				
				if (name == "spr_btn_exit"){
					clicked = "Exit";
				}
				
			}
		}
		
		// just unenlarges the quickbuttons, then loads the appropriate level.
		else if (isMouseInside && Input.GetMouseButtonUp (0)){
			
			// FB chooser buttons, login, guest buttons
			if (Application.loadedLevelName == "scn_FB"){
				transform.localScale = new Vector3 (1.0f, 1.0f, 0);

				
				if (clicked == "Guest"){
					Application.LoadLevel("scn_menu");
				}

			}
			
			// no ads screen error, exit buttons
			else if (Application.loadedLevelName == "scn_error"){
				transform.localScale = new Vector3 (1.0f, 1.0f, 0);
				
				if (clicked == "Exit"){
					Application.LoadLevel("scn_FB");
				}
				
			}
		}
		
		// a release elsewhere unenlarges the button and forgets its press.
		else if (Input.GetMouseButtonUp (0)){
			transform.localScale = new Vector3 (1.0f, 1.0f, 0);
			clicked = "nothing";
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
