/*
 * Shows the can sprite chosen earlier. At start it reads the saved integer "select" from
 * PlayerPrefs, copies it into the scr_dontDestroy component on the object named backgroundSND, and
 * assigns the matching one of twelve inspector sprites to this object's SpriteRenderer.
 */
using UnityEngine;

public class scr_beginCanSkin : MonoBehaviour {
		scr_dontDestroy scrDontDestroy;
		public Sprite can0_1;
		public Sprite can1_1;
		public Sprite can2_1;
		public Sprite can3_1;
		public Sprite can4_1;
		public Sprite can5_1;
		public Sprite can6_1;
		public Sprite can7_1;
		public Sprite can8_1;
		public Sprite can9_1;
		public Sprite can10_1;
		public Sprite can11_1;
	// Use this for initialization
	void Start () {
		GameObject backgroundSND = GameObject.Find ("backgroundSND");
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy> ();
		// GetInt returns 0 when the key has never been saved, so can0_1 is shown; a value outside
		// 0–11 leaves the sprite set in the scene. Start throws if no backgroundSND object exists.
		scrDontDestroy.select = PlayerPrefs.GetInt ("select");
		if(scrDontDestroy.select == 0){
			this.GetComponent<SpriteRenderer>().sprite = can0_1;
		}else if (scrDontDestroy.select == 1){
			this.GetComponent<SpriteRenderer>().sprite = can1_1;
		}else if (scrDontDestroy.select == 2){
			this.GetComponent<SpriteRenderer>().sprite = can2_1;
		}else if (scrDontDestroy.select == 3){
			this.GetComponent<SpriteRenderer>().sprite = can3_1;
		}else if (scrDontDestroy.select == 4){
			this.GetComponent<SpriteRenderer>().sprite = can4_1;
		}else if (scrDontDestroy.select == 5){
			this.GetComponent<SpriteRenderer>().sprite = can5_1;
		}else if (scrDontDestroy.select == 6){
			this.GetComponent<SpriteRenderer>().sprite = can6_1;
		}else if (scrDontDestroy.select == 7){
			this.GetComponent<SpriteRenderer>().sprite = can7_1;
		}else if (scrDontDestroy.select == 8){
			this.GetComponent<SpriteRenderer>().sprite = can8_1;
		}else if (scrDontDestroy.select == 9){
			this.GetComponent<SpriteRenderer>().sprite = can9_1;
		}else if (scrDontDestroy.select == 10){
			this.GetComponent<SpriteRenderer>().sprite = can10_1;
		}else if (scrDontDestroy.select == 11){
			this.GetComponent<SpriteRenderer>().sprite = can11_1;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
