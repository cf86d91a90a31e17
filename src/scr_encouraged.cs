/*
 * Shows one of three encouragement sprites, chosen once at start and applied every frame.
 */
using UnityEngine;

public class scr_encouraged : MonoBehaviour
{
	public Sprite text1;
	public Sprite text2;
	public Sprite text3;

	int randomCount;

	// Use this for initialization
	void Start ()
	{
		// Integer Random.Range excludes the upper bound, so this yields 1, 2 or 3.
		randomCount = Random.Range(1, 4);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (randomCount == 1) {
			gameObject.GetComponent<SpriteRenderer>().sprite = text1;
		} else if (randomCount == 2) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = text2;
		} else if (randomCount == 3) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = text3;
		}
	}

}
