/*
 * Sets up the can the player taps, and in the in-game scene launches it as soon as it starts.
 * Start finds the persistent scr_dontDestroy and raises lives to at least 2. In "scn_inGame" it
 * then calls scr_controller.TapStart, plays the can sound and gives the kinematic body an upward
 * kick with a random sideways push. In the menu scene, a touch loads the game scene instead.
 */
using UnityEngine;

public class scr_count : MonoBehaviour {

    scr_dontDestroy scrDontDestroy;

  
        public float timeLeft;
        scr_controller scrController;

        bool clicked;
        float randomRange;
        bool hasPlayed;

    void Awake()
    {
    }

	// Use this for initialization
    void Start()
    {
        GameObject bgObject = GameObject.Find("backgroundSND");
        scrDontDestroy = bgObject.GetComponent<scr_dontDestroy>();

        scrDontDestroy.CheckLives();

        // scrController is looked up only in scn_inGame, and the launch block below has the same
        // scene check, so it isn't reached without one.
        if (Application.loadedLevelName == "scn_inGame")
         {
            GameObject scoreObject = GameObject.Find("game_controller");
            scrController = scoreObject.GetComponent<scr_controller>();

         }
            timeLeft = 4.0f;
            hasPlayed = false;
            clicked = true;
            // The int overload excludes its upper bound, so the sideways force is -50 to 49; for
            // example -12 gives a force of (-12, 600).
            randomRange = UnityEngine.Random.Range(-50, 50);
            GetComponent<Rigidbody2D>().isKinematic = true;

            if (clicked && Application.loadedLevelName == "scn_inGame")
            {
                print("Tap");
                scrController.TapStart();
                scrDontDestroy.playCanSound();
                timeLeft = 0f;
                GetComponent<Rigidbody2D>().isKinematic = false;
                // Vertical velocity is zeroed before the push, so the launch height doesn't depend
                // on earlier motion, while the horizontal velocity is kept.
                GetComponent<Rigidbody2D>().velocity = new Vector2(GetComponent<Rigidbody2D>().velocity.x, 0);
                GetComponent<Rigidbody2D>().AddForce(new Vector2(randomRange, 600));
                this.clicked = false;
            }
       
	}

	// Update is called once per frame
	void Update () {

	}
    void OnTouchDown()
    {
        if (Application.loadedLevelName == "scn_menu")
        {
            Application.LoadLevel("scn_inGame");
        }
    }

    void playSound()
    {
        GetComponent<AudioSource>().Play();
        hasPlayed = false;
    }


}
