/*
 * Turns clicks on menu and HUD sprites into scene changes, pause toggles and other actions, with
 * each button carrying its own copy of this script. A press over the button enlarges it, plays the
 * click sound and stores an action in clicked, chosen by the current scene name and the object's
 * name. Releasing the mouse over the same button shrinks it back and carries out that stored
 * action. The scr_dontDestroy component on the object named backgroundSND supplies sounds, banner
 * calls and the paused and canClick flags that the can scripts also read.
 */
using UnityEngine;
using System;

public class scr_buttons : MonoBehaviour {

	/// <summary>
	/// Holds the action picked on press and read on release; its starting value "nothing" matches
	/// no release branch, so a release without an earlier press here does nothing.
	/// </summary>
	string clicked = "nothing"; 



	/// <summary>
	/// Looked up in Start by object name, so every scene using these buttons needs an object called
	/// backgroundSND carrying scr_dontDestroy.
	/// </summary>
	scr_dontDestroy scrDontDestroy;
	bool isMouseInside;
	scr_count scrCount;
	scr_instructInvis scrInstructInvis;
	scr_backInvis scrBackInvis;
	/// <summary>
	/// When false, Update ignores all presses and releases on this button.
	/// </summary>
	public bool canClick;
	bool canMove;
	bool canTransition;
	bool instruct;
	scr_btn_fb scrBTNFB;

	public GameObject count;

	// Use this for initialization
	void Start () {
	
		GameObject backgroundSND = GameObject.Find ("backgroundSND"); 	
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy> ();

		if (Application.loadedLevelName == "scn_gameOver") {
			// The share button is only looked up on the game over scene, so scrBTNFB is set only
			// there, where the Restart release uses it.
			GameObject btnFB = GameObject.Find ("spr_btn_share"); 	
			scrBTNFB = btnFB.GetComponent<scr_btn_fb> ();
		}




		canClick = true;
		canMove = false;
		canTransition = true;
		instruct = false;

		if (Application.loadedLevelName == "scn_inGame") {
			GameObject GameCount = GameObject.Find ("Count"); 	
			scrCount = GameCount.GetComponent<scr_count> ();
		}


	}
	
	// Update is called once per frame
	void Update () {


		if (this.canClick) {
			// The press only records what to do and the action runs on release; because
			// OnMouseExit clears isMouseInside, dragging off the button before letting go cancels
			// it.
			if (this.isMouseInside && Input.GetMouseButtonDown (0)) {
				scrDontDestroy.CallBANNER ();

					if (Application.loadedLevelName == "scn_menu") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_canSkin") {
							clicked = "Skin";
					
						} else if (this.gameObject.name == "spr_btn_bg") {
							clicked = "bg";
						
						} else if (this.gameObject.name == "spr_btn_inApp") {
							clicked = "inApp";

						} else if (this.gameObject.name == "spr_btn_options") {
							clicked = "options";
						
						} else if (this.gameObject.name == "spr_btn_removeAds") {
							clicked = "removeAds";
						
						} else if (this.gameObject.name == "spr_btn_moreGames") {
							clicked = "moreGames";
						
						} else if (this.gameObject.name == "spr_btn_exit") {
							clicked = "Exit";
						}
					
					} else if (Application.loadedLevelName == "scn_inGame") {

						// During play only the pause button reacts while unpaused, and only resume
						// and home react while paused, so other HUD sprites get no scale change or
						// sound.
						if (!scrDontDestroy.paused) {
							if (this.gameObject.name == "spr_btn_pause") {
								this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
								scrDontDestroy.playClickSound ();
								clicked = "Pause";
							}
						} else if (scrDontDestroy.paused) {
							if (this.gameObject.name == "spr_btn_resume") {
								this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
								scrDontDestroy.playClickSound ();
								clicked = "Resume";
							} else if (this.gameObject.name == "spr_btn_home") {
								this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
								scrDontDestroy.playClickSound ();
								clicked = "Home";
							}
						}
					
					} else if (Application.loadedLevelName == "scn_gameOver") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_menu") {
							clicked = "Menu";
						
						} else if (this.gameObject.name == "spr_btn_restart") {
							clicked = "Restart";
						
						}
					
					} else if (Application.loadedLevelName == "scn_skins") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_back") {
							clicked = "Back";
						} else if (this.gameObject.name == "spr_hud_dollars") {
							Application.LoadLevel ("scn_inApp");

						} 
					
					
					} else if (Application.loadedLevelName == "scn_inApp") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_back") {
							clicked = "Back";

						} 
					
					} else if (Application.loadedLevelName == "scn_bg") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_back") {
							clicked = "Back";
						} else if (this.gameObject.name == "spr_hud_dollars") {
							// Stops and restarts the background audio through scrDontDestroy
							// before leaving for the store; the Back release in this scene does
							// the same.
							scrDontDestroy.stopBG ();
							scrDontDestroy.playBG ();
							Application.LoadLevel ("scn_inApp");

						}
					
					} 
					else if (Application.loadedLevelName == "scn_options") {

						this.transform.localScale = new Vector3 (1.2f, 1.2f, 0.0f);
						scrDontDestroy.playClickSound ();

						if (this.gameObject.name == "spr_btn_back") {
							clicked = "Back";
						}

					}
			} else if (this.isMouseInside && Input.GetMouseButtonUp (0)) {

					if (Application.loadedLevelName == "scn_menu") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);


						if (clicked == "Skin") {
							Application.LoadLevel ("scn_skins");

						} else if (clicked == "bg") {
							Application.LoadLevel ("scn_bg");

						} else if (clicked == "inApp") {

							Application.LoadLevel ("scn_inApp");



						} else if (clicked == "options") {
							Application.LoadLevel ("scn_options");

						} else if (clicked == "removeAds") {
							Application.LoadLevel ("scn_inApp");

						} else if (clicked == "moreGames") {
							Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games+Studio");

						} else if (clicked == "Exit") {
							print ("quit");
							Application.Quit ();
						
						}
					
					}




					if (Application.loadedLevelName == "scn_inGame") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Pause") {

							print ("pause");
							// A time scale of zero stops physics and anything driven by deltaTime,
							// and the shared paused flag makes the cans turn off their colliders.
							Time.timeScale = 0.0f;
							scrDontDestroy.paused = true;

						} else if (clicked == "Resume") {

							Time.timeScale = 1.0f;
							scrDontDestroy.paused = false;

						} else if (clicked == "Home") {

							// Time.timeScale is global and survives a scene load, so leaving for
							// the menu must restore it and clear the shared paused flag, or the
							// menu would open frozen.
							Application.LoadLevel ("scn_menu");
							Time.timeScale = 1.0f;
							scrDontDestroy.paused = false;

						}

					} else if (Application.loadedLevelName == "scn_gameOver") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Menu") {
							Application.LoadLevel ("scn_menu");
							// The game over stopped the cans; the next game needs them back.
							scrDontDestroy.canClick = true;

						} else if (clicked == "Restart") {
							// Restart loads nothing itself; it hands off to scrDontDestroy.Count
							// and the share button's CanLogOFF.
							scrDontDestroy.Count ();
							scrBTNFB.CanLogOFF ();
						}


					} else if (Application.loadedLevelName == "scn_skins") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Back") {

							Application.LoadLevel ("scn_menu");

						} 

					} else if (Application.loadedLevelName == "scn_inApp") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Back") {

							Application.LoadLevel ("scn_menu");

						} 
					
					} else if (Application.loadedLevelName == "scn_bg") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Back") {
							scrDontDestroy.stopBG ();
							scrDontDestroy.playBG ();
							Application.LoadLevel ("scn_menu");
						}


					} else if (Application.loadedLevelName == "scn_options") {

						this.transform.localScale = new Vector3 (1.0f, 1.0f, 0.0f);

						if (clicked == "Back") {

							Application.LoadLevel ("scn_menu");
						}

					}
				}

			}
		
	}

	void OnMouseOver () {

		// Unity calls OnMouseOver every frame the cursor is over this object's collider, so the
		// flag stays set while hovering and is cleared only by OnMouseExit.
		this.isMouseInside = true; 
	
	}

	void OnMouseExit () {

		this.isMouseInside = false;



	}
}
