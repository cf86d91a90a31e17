/*
 * Applies the saved background choice: Start reads the string "bgSelect" from PlayerPrefs, stores
 * it on the scr_dontDestroy component of backgroundSND, and picks the matching sprite; a missing
 * or unmatched value leaves the sprite set in the scene.
 */
using UnityEngine;

public class scr_bg_change : MonoBehaviour {
	scr_dontDestroy scrDontDestroy;
	public Sprite fence;
	public Sprite fall;
	public Sprite snow;
	public Sprite night;
	// Use this for initialization
	void Start () {
		GameObject backgroundSND = GameObject.Find ("backgroundSND");
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy> ();
		scrDontDestroy.bgSelect = PlayerPrefs.GetString ("bgSelect");
		if(scrDontDestroy.bgSelect == "bg_fence"){
			this.GetComponent<SpriteRenderer>().sprite = fence;
		}else if (scrDontDestroy.bgSelect == "bg_fall"){
			this.GetComponent<SpriteRenderer>().sprite = fall;
		}else if (scrDontDestroy.bgSelect == "bg_snow"){
			this.GetComponent<SpriteRenderer>().sprite = snow;
		}else if (scrDontDestroy.bgSelect == "bg_night"){
			this.GetComponent<SpriteRenderer>().sprite = night;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
