/*
 * Keeps or removes decoration objects to suit the selected background, and animates a blinking
 * cat. At Start, each object compares the shared bgSelect value with its own name and either stays
 * or deactivates and destroys itself. The empty value keeps the four clouds, bg_fall keeps the
 * leaves, the cat and the birds, bg_snow keeps only the snowflake, and bg_night removes all nine.
 * Any other name or value leaves the object untouched. In Update, only spr_cat_blink under bg_fall
 * acts: it swaps between open and blinking sprites on a timer.
 */
using UnityEngine;

public class scr_partActivate : MonoBehaviour {

	// scripts
	scr_dontDestroy scrDontDestroy;

	// blink
	bool blinked;
	public Sprite sprCatIsBlinking;
	public Sprite sprCatIsNotBlinking;

	// counts
	float blinkCount;
	/// <summary>
	/// Seconds to wait before the next sprite swap; blinkCount counts up toward it from zero.
	/// </summary>
	float randomCount;

	/// <summary>
	/// The first wait is drawn from 1 to 8 seconds so that cats do not start blinking in step.
	/// </summary>
	void Start () {

		// random set up
		randomCount = Random.Range (1f, 8f);

		// finding script
		GameObject find = GameObject.Find ("backgroundSND");
		// bgSelect is read from the component on backgroundSND in both Start and Update.
		scrDontDestroy = find.GetComponent<scr_dontDestroy>();

		// if bg_fence
		if (scrDontDestroy.bgSelect == "") {

			// particle1
			if (gameObject.name == "prt_cloud") {
				
				// Under the empty selection, the clouds are the only objects that stay.
				gameObject.SetActive(true);
			}

			// particle2
			else if (gameObject.name == "prt_cloud2") {
				
				gameObject.SetActive(true);
			}

			// particle3
			else if (gameObject.name == "prt_cloud3") {
				
				gameObject.SetActive(true);
			}

			// particle4
			else if (gameObject.name == "prt_cloud4") {
				
				gameObject.SetActive(true);
			}

			// particle5
			else if (gameObject.name == "prt_l2") {
				
				// Destroy takes effect only at the end of the frame. Deactivating first hides the
				// object at once and keeps its Update from running in the meantime.
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle6
			else if (gameObject.name == "prt_l3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle7
			else if (gameObject.name == "prt_l4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle8
			else if (gameObject.name == "spr_cat_blink") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle8
			else if (gameObject.name == "spr_bird1") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle8
			else if (gameObject.name == "spr_bird2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle9
			else if (gameObject.name == "prt_snowflake") {

				gameObject.SetActive (false);
				Destroy (gameObject);
			}
		}

		// bg_fall
		else if (scrDontDestroy.bgSelect == "bg_fall") {

			// particle1
			if (gameObject.name == "prt_cloud") {
				
				// Under bg_fall, the clouds and the snowflake are removed.
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle2
			else if (gameObject.name == "prt_cloud2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle3
			else if (gameObject.name == "prt_cloud3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle4
			else if (gameObject.name == "prt_cloud4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle5
			else if (gameObject.name == "prt_l2") {
				
				// bg_fall is the only selection that keeps the leaves, the cat and the birds.
				gameObject.SetActive(true);
			}
			
			// particle6
			else if (gameObject.name == "prt_l3") {
				
				gameObject.SetActive(true);
			}
			
			// particle7
			else if (gameObject.name == "prt_l4") {
				
				gameObject.SetActive(true);
			}
			
			// particle8
			else if (gameObject.name == "spr_cat_blink") {
				
				gameObject.SetActive(true);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird1") {
				
				gameObject.SetActive(true);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird2") {
				
				gameObject.SetActive(true);
			}

			// particle9
			else if (gameObject.name == "prt_snowflake") {

				gameObject.SetActive (false);
				Destroy (gameObject);
			}
		}

		// bg_snow
		else if (scrDontDestroy.bgSelect == "bg_snow") {

			// particle1
			if (gameObject.name == "prt_cloud") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle2
			else if (gameObject.name == "prt_cloud2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle3
			else if (gameObject.name == "prt_cloud3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle4
			else if (gameObject.name == "prt_cloud4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle5
			else if (gameObject.name == "prt_l2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle6
			else if (gameObject.name == "prt_l3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle7
			else if (gameObject.name == "prt_l4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_cat_blink") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird1") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle9
			else if (gameObject.name == "prt_snowflake") {

				// Under bg_snow, the snowflake is the only object kept.
				gameObject.SetActive (true);
			}
		}

		// bg_night
		else if (scrDontDestroy.bgSelect == "bg_night") {

			// particle1
			if (gameObject.name == "prt_cloud") {
				
				// Under bg_night, every one of the nine named objects is removed.
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle2
			else if (gameObject.name == "prt_cloud2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle3
			else if (gameObject.name == "prt_cloud3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle4
			else if (gameObject.name == "prt_cloud4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle5
			else if (gameObject.name == "prt_l2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle6
			else if (gameObject.name == "prt_l3") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle7
			else if (gameObject.name == "prt_l4") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_cat_blink") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird1") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
			
			// particle8
			else if (gameObject.name == "spr_bird2") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}

			// particle9
			else if (gameObject.name == "prt_snowflake") {
				
				gameObject.SetActive(false);
				Destroy (gameObject);
			}
		}
	}

	/// <summary>
	/// For objects that survive Start, only the bg_fall branch does any work; the other branches
	/// are empty.
	/// </summary>
	void Update () {

		// if bg_fence
		if (scrDontDestroy.bgSelect == "") {

		}

		// if bg_fall
		else if (scrDontDestroy.bgSelect == "bg_fall") {

			// if blink
			if (gameObject.name == "spr_cat_blink") {

				// The timer advances by real frame time, so blink speed does not depend on frame
				// rate.
				blinkCount += 1.0f*Time.deltaTime;

				// Once the timer reaches the current wait, the sprite swaps and a new wait is
				// drawn for the next state.
				if (blinkCount >= randomCount) {

					// is blinking
					if (blinked == true) {
						// The eyes reopen and stay open for 1 to 6 seconds.
						GetComponent<SpriteRenderer>().sprite = sprCatIsNotBlinking;
						blinked = false;
						randomCount = Random.Range (1f, 6f);
					}

					// ins not blinking
					else if (blinked == false) {
						// A range from 0.2 to 0.2 always returns 0.2, so each blink lasts 0.2
						// seconds. Example: after a 3.4 s wait, the eyes close, then reopen 0.2 s
						// later.
						GetComponent<SpriteRenderer>().sprite = sprCatIsBlinking;
						blinked = true;
						randomCount = Random.Range (0.2f, 0.2f);
					}

					// Resetting to zero drops any overshoot past the wait instead of carrying it
					// into the next interval.
					blinkCount = 0.0f;
				}
			}
		}

		// if bg_snow
		else if (scrDontDestroy.bgSelect == "bg_snow") {

		}
	}
}
