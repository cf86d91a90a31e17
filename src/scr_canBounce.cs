/*
 * Drives one tappable can: it picks the can's sprites from the saved skin index, throws it upward
 * on each tap, tallies score and taps, and reacts to walls and to objects tagged death. Taps reach
 * OnTouchDown, which advances the sprite through three stages, spawns effect objects, zeroes
 * vertical speed, pushes the can up and updates the controller score and scrDontDestroy.buckSpawn.
 * Update keeps an arrow object at the can's x, freezes the body once scrDontDestroy.canClick is
 * cleared, turns off the collider while paused, and spawns one of three encourage objects after a
 * spell without taps. Touching death costs a life or, with none left, saves the run and loads the
 * game over scene.
 */
using UnityEngine;

public class scr_canBounce : MonoBehaviour {

	/// <summary>
	/// Three sprites per skin, indexed 0 to 11 by scrDontDestroy.select; suffix 1 is the starting
	/// sprite, and taps move it to 2 and then to 3, where it stays.
	/// </summary>
	public Sprite can0_1;
	public Sprite can0_2;
	public Sprite can0_3;

	public Sprite can1_1;
	public Sprite can1_2;
	public Sprite can1_3;

	public Sprite can2_1;
	public Sprite can2_2;
	public Sprite can2_3;

	public Sprite can3_1;
	public Sprite can3_2;
	public Sprite can3_3;

	public Sprite can4_1;
	public Sprite can4_2;
	public Sprite can4_3;

	public Sprite can5_1;
	public Sprite can5_2;
	public Sprite can5_3;

	public Sprite can6_1;
	public Sprite can6_2;
	public Sprite can6_3;

	public Sprite can7_1;
	public Sprite can7_2;
	public Sprite can7_3;

	public Sprite can8_1;
	public Sprite can8_2;
	public Sprite can8_3;

	public Sprite can9_1;
	public Sprite can9_2;
	public Sprite can9_3;

	public Sprite can10_1;
	public Sprite can10_2;
	public Sprite can10_3;

	public Sprite can11_1;
	public Sprite can11_2;
	public Sprite can11_3;




	AudioClip canSnd;
	bool clickedHere;

	/// <summary>
	/// When true, Start gives the can an upward push of 100 as it appears in play.
	/// </summary>
	public bool forceJump = true;


	/// <summary>
	/// Picked once in Start as an integer from -50 to 49 and reused on every tap for both the
	/// sideways force and the tilt direction, so a can keeps drifting the same way.
	/// </summary>
	float randomRange;
	float velocity;
	Vector3 previous;
	public bool disableTouches;

	scr_controller scrController;
	scr_dontDestroy scrDontDestroy;

	public GameObject arrow;
	/// <summary>
	/// Created in Start only in scn_inGame, and Update reads it only under the same scene check.
	/// </summary>
	public GameObject spawnArrow;
	private bool canShowArrow;

	public GameObject particleTap;
	public GameObject bubblesTap;
	public GameObject pointsTap;
	float randomPrt;

	public GameObject encourage1;
	public GameObject encourage2;
	public GameObject encourage3;

	bool spawnEncourage;
	/// <summary>
	/// Taps since the last encourage check; reset to zero whenever encourageTime runs out.
	/// </summary>
	int encourageCount;
	/// <summary>
	/// Counts down by 0.05 per frame and is reset to 2 on every tap, so the check runs after about
	/// 40 frames with no tap.
	/// </summary>
	float encourageTime = 2f;



	// Use this for initialization
	void Start () {



		GameObject backgroundSND = GameObject.Find ("backgroundSND"); 	
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy> ();

		// PlayerPrefs.GetInt returns 0 for a missing key, so a player who never chose a skin gets
		// the skin 0 sprites.
		scrDontDestroy.select = PlayerPrefs.GetInt ("select");

		// Each can bumps the shared counter as it starts; when more than one can exists, its
		// sorting order is raised by the new count so a later can draws above earlier ones, e.g.
		// base order 0 with the counter now at 3 gives order 3.
		scrDontDestroy.canDepth++;

		if (FindObjectsOfType(GetType()).Length > 1 ) {
			SpriteRenderer cs = GetComponent<SpriteRenderer>();
			cs.sortingOrder = cs.sortingOrder + scrDontDestroy.canDepth; 
		}
			
		// An index outside 0 to 11 matches no branch and leaves the sprite set in the editor.
		if (scrDontDestroy.select == 0) {
			this.GetComponent<SpriteRenderer> ().sprite = can0_1;
		} else if (scrDontDestroy.select == 1) {
			this.GetComponent<SpriteRenderer> ().sprite = can1_1;
		} else if (scrDontDestroy.select == 2) {
			this.GetComponent<SpriteRenderer> ().sprite = can2_1;
		} else if (scrDontDestroy.select == 3) {
			this.GetComponent<SpriteRenderer> ().sprite = can3_1;
		} else if (scrDontDestroy.select == 4) {
			this.GetComponent<SpriteRenderer> ().sprite = can4_1;
		} else if (scrDontDestroy.select == 5) {
			this.GetComponent<SpriteRenderer> ().sprite = can5_1;
		} else if (scrDontDestroy.select == 6) {
			this.GetComponent<SpriteRenderer> ().sprite = can6_1;
		} else if (scrDontDestroy.select == 7) {
			this.GetComponent<SpriteRenderer> ().sprite = can7_1;
		} else if (scrDontDestroy.select == 8) {
			this.GetComponent<SpriteRenderer> ().sprite = can8_1;
		} else if (scrDontDestroy.select == 9) {
			this.GetComponent<SpriteRenderer> ().sprite = can9_1;
		} else if (scrDontDestroy.select == 10) {
			this.GetComponent<SpriteRenderer> ().sprite = can10_1;
		} else if (scrDontDestroy.select == 11) {
			this.GetComponent<SpriteRenderer> ().sprite = can11_1;
		}


		if (Application.loadedLevelName == "scn_inGame") {

			GameObject controllerObject = GameObject.FindWithTag ("game_controller");
			if (controllerObject != null) {
				scrController = controllerObject.GetComponent <scr_controller>();
			}

			if (scrController == null) {
				Debug.Log ("Cannot find 'scr_controller' script");
			}

			randomRange = UnityEngine.Random.Range (-50, 50);

			if (forceJump) {
				GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 100));			   
			}

		}



		canShowArrow = false;


		if (Application.loadedLevelName == "scn_inGame") {

			spawnArrow = (GameObject)GameObject.Instantiate (arrow);
			// The arrow follows the can's horizontal position at a fixed height; Update repeats
			// this every frame.
			spawnArrow.transform.position = new Vector3 (this.transform.position.x, 5.69f, this.transform.position.z);

			randomPrt = Random.Range (1, 2);

			if (randomPrt == 1) {
				GameObject.Instantiate(particleTap, new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + 50f * Time.deltaTime, this.gameObject.transform.localPosition.z), Quaternion.identity);

			} else if (randomPrt == 3) {
				GameObject.Instantiate(bubblesTap, new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + 50f * Time.deltaTime, this.gameObject.transform.localPosition.z), Quaternion.identity);
			}

		}


	}

	void Update(){

		if (Application.loadedLevelName == "scn_inGame") {

			spawnArrow.transform.position = new Vector3 (this.transform.position.x, 5.69f, this.transform.position.z);
			spawnArrow.transform.Rotate (0f, 0f, 0f);

			// Once canClick is cleared at game over, every can goes kinematic and stops responding
			// to gravity and forces.
			if (scrDontDestroy.canClick) {
				gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
			} else if (!scrDontDestroy.canClick) {
				gameObject.GetComponent<Rigidbody2D> ().isKinematic = true;
			}


			encourageTime -= 0.05f;

			if (encourageTime <= 0) {

				// Only taps since the last check count: 2 taps spawn encourage1, 3 or 4 spawn
				// encourage2, 5 or more spawn encourage3, and 0 or 1 spawn nothing; e.g. three
				// quick taps followed by about 40 quiet frames shows encourage2.
				if (encourageCount > 1 && encourageCount <= 2) {
					GameObject.Instantiate (encourage1, new Vector3 (0f, 4.2f, this.gameObject.transform.localPosition.z), Quaternion.identity);
				} else if (encourageCount > 2 && encourageCount <= 4) {
					GameObject.Instantiate (encourage2, new Vector3 (0f, 4.2f, this.gameObject.transform.localPosition.z), Quaternion.identity);
				} else if (encourageCount >= 5) {
					GameObject.Instantiate (encourage3, new Vector3 (0f, 4.2f, this.gameObject.transform.localPosition.z), Quaternion.identity);
				}

				encourageCount = 0;
				encourageTime = 2f;
			}




		}

		// This check sits outside the scene test, so in any scene a set paused flag turns off the
		// collider, which stops collisions and collider-based mouse callbacks until play resumes.
		if (scrDontDestroy.paused) {
			gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		} else if (!scrDontDestroy.paused) {
			gameObject.GetComponent<BoxCollider2D> ().enabled = true;
		}

	}




	void OnBecameInvisible(){

		canShowArrow = true;
	}

	void OnBecameVisible(){

		canShowArrow = false;
	}

	/// <summary>
	/// Records a left or right button press while the cursor is over the collider.
	/// </summary>
	void OnMouseOver(){
		if (Input.GetMouseButtonDown (0) || Input.GetMouseButtonDown (1)) {
			clickedHere = true;
		}
	}

	/// <summary>
	/// Acts on a tap only while play is running: not paused, in scn_inGame, and canClick still set.
	/// </summary>
	void OnTouchDown(){
		if (!scrDontDestroy.paused) {

			if (Application.loadedLevelName == "scn_inGame") {

				if (scrDontDestroy.canClick) {

					scrDontDestroy.CallBANNER ();

					// Stage 1 becomes 2 and stage 2 becomes 3; a can already at stage 3 keeps its
					// sprite but still gets the rest of the tap.
					if (scrDontDestroy.select == 0) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can0_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can0_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can0_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can0_3;
						}
					} else if (scrDontDestroy.select == 1) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can1_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can1_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can1_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can1_3;
						}
					} else if (scrDontDestroy.select == 2) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can2_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can2_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can2_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can2_3;
						}
					} else if (scrDontDestroy.select == 3) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can3_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can3_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can3_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can3_3;
						}
					} else if (scrDontDestroy.select == 4) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can4_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can4_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can4_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can4_3;
						}
					} else if (scrDontDestroy.select == 5) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can5_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can5_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can5_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can5_3;
						}
					} else if (scrDontDestroy.select == 6) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can6_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can6_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can6_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can6_3;
						}
					} else if (scrDontDestroy.select == 7) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can7_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can7_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can7_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can7_3;
						}
					} else if (scrDontDestroy.select == 8) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can8_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can8_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can8_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can8_3;
						}
					} else if (scrDontDestroy.select == 9) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can9_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can9_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can9_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can9_3;
						}
					} else if (scrDontDestroy.select == 10) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can10_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can10_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can10_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can10_3;
						}
					} else if (scrDontDestroy.select == 11) {
						if (this.GetComponent<SpriteRenderer> ().sprite == can11_1) {
							this.GetComponent<SpriteRenderer> ().sprite = can11_2;
						} else if (this.GetComponent<SpriteRenderer> ().sprite == can11_2) {
							this.GetComponent<SpriteRenderer> ().sprite = can11_3;
						}
					}






					scrDontDestroy.playCanSound ();

					// Each tap adds to the encourage tally and restarts the quiet countdown from
					// 2.
					encourageCount++;
					encourageTime = 2f;

					this.transform.Rotate (transform.rotation.x, transform.rotation.y, transform.rotation.z);

					//particleTap

					randomPrt = Random.Range (1, 3);
					print (randomPrt);

					// Random.Range with integer bounds excludes the upper one, so this yields 1 or
					// 2, choosing particleTap or bubblesTap with even odds.
					if (randomPrt == 1) {
						GameObject.Instantiate (particleTap, new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + 50f * Time.deltaTime, this.gameObject.transform.localPosition.z), Quaternion.identity);

					} else if (randomPrt == 2) {
						GameObject.Instantiate (bubblesTap, new Vector3 (this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y + 50f * Time.deltaTime, this.gameObject.transform.localPosition.z), Quaternion.identity);
					}

					GameObject.Instantiate (pointsTap, new Vector3 (this.gameObject.transform.localPosition.x + 20f*Time.deltaTime, this.gameObject.transform.localPosition.y + 50f * Time.deltaTime, this.gameObject.transform.localPosition.z), Quaternion.identity);




					// With randomRange at -12 the can tilts -40 degrees and, after its vertical
					// speed is zeroed, gets force (-12, 600), so every tap gives the same lift
					// however fast the can was falling.
					if (randomRange <= 0) {
						this.transform.Rotate (0, 0, -40.0f);
					} else if (randomRange > 0) {
						this.transform.Rotate (0, 0, 40.0f);
					}
					GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 0);
					GetComponent<Rigidbody2D> ().AddForce (new Vector2 (randomRange, 600));	

					if (Application.loadedLevelName == "scn_inGame") {
						// Each accepted tap adds one point to the controller score and lowers
						// buckSpawn on scrDontDestroy by one.
						scrController.score++;
						scrDontDestroy.buckSpawn--;

					}
				}

			}
		}

	}




	void OnCollisionEnter2D(Collision2D col) {
		if (col.gameObject.tag == "LeftWall"){

			// On top of the physics bounce, a LeftWall hit adds a push of 60 in +x and a RightWall
			// hit adds 60 in -x.
			GetComponent<Rigidbody2D>().AddForce(new Vector2(60, 0));

		} else if (col.gameObject.tag == "RightWall"){
			
			GetComponent<Rigidbody2D>().AddForce(new Vector2(-60, 0));

		} else if (col.gameObject.tag == "death"){

			// With lives left, one is spent and saved through SaveData, and the can is relaunched
			// with vertical speed zeroed and an upward force of 900, stronger than a tap; lives at
			// 1 drops to 0 with a bounce, and the next touch ends the run.
			if (scrDontDestroy.lives > 0) {
				scrDontDestroy.lives--;
				scrDontDestroy.playPopSound ();
				GetComponent<Rigidbody2D> ().velocity = new Vector2 (GetComponent<Rigidbody2D> ().velocity.x, 0);
				GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, 900));	
				SaveData.SetInt (SaveTypes.TYPE_LIVES, scrDontDestroy.lives);
			} else if (scrDontDestroy.lives <= 0) {
				// Clearing canClick first makes every can go kinematic on its next Update and
				// blocks further taps during the game over sequence.
				scrDontDestroy.canClick = false;
				scrDontDestroy.gameOverSound ();
				GoGameOver ();
			}
		}
	}

	/// <summary>
	/// Saves the run's score and dollars, adds the dollars to the running superDollar total, and
	/// stores a new best only when the score beats the saved one, which defaults to 0;
	/// playerCurrency is set to this run's dollars, not added to.
	/// </summary>
	void GoGameOver(){
		
		SaveData.SetInt (SaveTypes.TYPE_SCORE, scrController.score);
		SaveData.SetInt (SaveTypes.TYPE_DOLLAR, scrController.dollarScore);

		scrController.playerCurrency = scrController.dollarScore;
		SaveData.SetInt (SaveTypes.TYPE_CURRENCY, scrController.playerCurrency);

		scrDontDestroy.superDollar += scrController.dollarScore; 
		SaveData.SetInt (SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

		if (scrController.score > SaveData.GetInt(SaveTypes.TYPE_BESTSCORE, 0)) {
			scrController.bestScore = scrController.score;
			SaveData.SetInt(SaveTypes.TYPE_BESTSCORE, scrController.bestScore);
		}


		// Time scale and the shared paused flag outlive the scene, so both are reset before the
		// interstitial ad and the scene load.
		Time.timeScale = 1.0f;
		scrDontDestroy.paused = false;
		scrDontDestroy.showInstertialAd ();
		Application.LoadLevel ("scn_gameOver");


	}

}
