/*
 * Blinks a can sprite on a random timer: the open sprite stays 1 to 6 seconds (the first wait is 1
 * to 8) and the blinking sprite stays 0.2 seconds.
 */
using UnityEngine;

public class scr_canBlink : MonoBehaviour
{
	scr_dontDestroy scrDontDestroy;

	bool blinked;

	float blinkCount;
	float randomCount;

	public Sprite sprCanIsBlinking;
	public Sprite sprCanIsNotBlinking;

	// Use this for initialization
	void Start ()
	{
		GameObject SND = GameObject.Find ("backgroundSND");
		scrDontDestroy = SND.GetComponent<scr_dontDestroy> ();

		randomCount = Random.Range (1f, 8f);

		// Each can increments the shared canDepth; with several cans present, its sorting order
		// rises by that count, layering later-starting cans above earlier ones.
		scrDontDestroy.canDepth += 1;

		if (FindObjectsOfType (GetType ()).Length > 1) {
			SpriteRenderer ssr = GetComponent<SpriteRenderer> ();
			ssr.sortingOrder += scrDontDestroy.canDepth;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		blinkCount += 1 * Time.deltaTime;

		if (blinkCount >= randomCount) {
			if (blinked == true) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = sprCanIsNotBlinking;
				blinked = false;
				randomCount = Random.Range (1f, 6f);

			} else if (blinked == false) {
				gameObject.GetComponent<SpriteRenderer> ().sprite = sprCanIsBlinking;
				blinked = true;
				randomCount = Random.Range (0.2f, 0.2f);
			}
			blinkCount = 0;
		}

	}
}
