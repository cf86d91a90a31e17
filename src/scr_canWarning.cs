/*
 * Blinks a warning object on and off, then spawns a prefab through the controller found by the
 * name game_controller and removes itself, advancing only while scrDontDestroy.canClick is set.
 */
using UnityEngine;

public class scr_canWarning : MonoBehaviour {

	scr_dontDestroy scrDontDestroy;
	scr_controller scrController;

	float invisTime;
	int invisCount;

	bool invis = true;


	// Use this for initialization
	void Start () {

		GameObject backgroundSND = GameObject.Find ("backgroundSND"); 	
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy> ();

		GameObject controllerObject = GameObject.Find ("game_controller");
			scrController = controllerObject.GetComponent <scr_controller>();
		
	}

	// Update is called once per frame
	void Update () {

		// Time.deltaTime is 0 while the time scale is 0, so the blink timer also stalls during a
		// pause.
		if (scrDontDestroy.canClick) {

			if (invis) {
				Color col = GetComponent<Renderer> ().material.color;
				col.a = 0;
				GetComponent<Renderer> ().material.color = col;
			} else if (!invis) {
				Color col = GetComponent<Renderer> ().material.color;
				col.a = 1;
				GetComponent<Renderer> ().material.color = col;
			}

			invisTime += 1f * Time.deltaTime;

			// Every 0.4 s the alpha toggles, starting hidden; the first three reveals play
			// playWarningSound and the fourth playWarningSound2, then at about 3.2 s SpawnPrefab
			// runs and this object is destroyed.
			if (invisTime >= 0.4) {
				invisTime = 0f;
				if (invisCount < 3) {
					if (invis) {
						invis = false;
						scrDontDestroy.playWarningSound ();
						invisCount++;
					} else if (!invis) {
						invis = true;
					}
				} else if (invisCount < 4 && invisCount >= 3) {
					if (invis) {
						invis = false;
						scrDontDestroy.playWarningSound2 ();
						invisCount++;
					} else if (!invis) {
						invis = true;
					}

				} else if (invisCount >= 4) {

					scrController.SpawnPrefab ();
					Destroy (gameObject);
				}
			}
		}
	}


}
