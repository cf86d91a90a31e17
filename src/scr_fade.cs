using UnityEngine;
using Prime31;

public class scr_fade : MonoBehaviour {

	// fades the sprite out, after 5 seconds fades it back in, then 2 seconds later
	// loads the Facebook scene.
	
	
	
	private float maxfadeAlpha;
	private float fadeAlpha = 1;
	private bool canFade = true;
	
	void Start () {
		fadeAlpha = 1;

		Invoke ("ChangeFade", 5);
		GetComponent<AudioSource>().Play();
	}
	
	// sets the alpha to the max value of fadeAlpha which is 1 and min is 0, speed is slow for now.
	void Update () {
		
		GetComponent<SpriteRenderer>().color = new Color (1,1,1, fadeAlpha);
		// The step is per frame, so speed follows frame rate: at 60 fps, 1 to 0 takes 200 frames,
		// about 3.3 s.
		if (canFade == true){fadeAlpha -= 0.005f;}
		else if (canFade == false){fadeAlpha += 0.005f;}
		
		// Clamp keeps alpha within 0 to 1; in the 2 s fade-in at 60 fps alpha only reaches 0.6
		// before the scene loads.
		if (fadeAlpha > 1){
			fadeAlpha = 1;
		}
		else if (fadeAlpha < 0){
			fadeAlpha = 0;
		}
	}
	
	// changes the fade at 5 seconds
	void ChangeFade(){
		canFade = false;
		Invoke ("ChangeScn", 2);
	}
	
	// changes the level after the fade timer has been called and finished.
	void ChangeScn(){
		canFade = false;
		Application.LoadLevel("scn_FB");
	}
}
