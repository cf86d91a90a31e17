using UnityEngine;

/// <summary>
/// Blocks all four menu buttons as soon as the scene starts and slides this object downward.
/// </summary>
public class scr_menuTransition : MonoBehaviour {

	// can click
	public bool canClick;
	public bool canMove;

	// scipts
	scr_buttons scrButtons;
	scr_buttons scrButtons2;
	scr_buttons scrButtons3;
	scr_buttons scrButtons4;

	void Start () {

		// finding the menu buttons
		
		GameObject find = GameObject.Find("spr_btn_start");
		// Each Find needs an exact scene name; a renamed button makes GetComponent throw here.
		scrButtons = find.GetComponent<scr_buttons>();
		
		GameObject find2 = GameObject.Find("spr_btn_howToPlay");
		scrButtons2 = find2.GetComponent<scr_buttons>();
		
		GameObject find3 = GameObject.Find("spr_btn_shop");
		scrButtons3 = find3.GetComponent<scr_buttons>();
		
		GameObject find4 = GameObject.Find("spr_btn_exit");
		scrButtons4 = find4.GetComponent<scr_buttons>();

		// making can click false untill true
		scrButtons.canClick = false;
		scrButtons2.canClick = false;
		scrButtons3.canClick = false;
		scrButtons4.canClick = false;

		// can click
		canClick = false;
		canMove = true;

		// delay
		InvokeRepeating ("TransitionStop", 0.95f, 0.95f);
	
	}

	// update is called once per frame
	void Update () {

		if (canMove) {

			// moving down
			transform.Translate(-Vector2.up * 10 * Time.deltaTime);

		}	
	}

	void TransitionStop() {

		// stop and unlock
		canMove = false;
		canClick = true;
		scrButtons.canClick = true;
		scrButtons2.canClick = true;
		scrButtons3.canClick = true;
		scrButtons4.canClick = true;
	}
}
