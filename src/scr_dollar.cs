/*
 * A falling dollar pickup. Start finds scr_dontDestroy, scr_controller (tag "game_controller") and
 * scr_playSound (tag "sound"), logging a message when either tagged lookup fails. It also sets a
 * small random gravity scale, so each dollar drifts down at its own rate. Update freezes the body
 * while canClick is false and, while canClick is true, flips moveRight every 2 seconds. A touch
 * while unpaused and clickable adds 5 to the controller's dollar score, spawns the tap effect,
 * plays the cash sound and removes the dollar. Hitting a "death"-tagged collider also removes it.
 */
using UnityEngine;

public class scr_dollar : MonoBehaviour {

    float randomEffect;
    bool moveRight;
    string dir;
    float count;
    bool canTap;
    float randomWeight;

    scr_controller scrController;
    scr_playSound scrPlaySound;
    bool clickedHere;
    scr_dontDestroy scrDontDestroy;

    public GameObject dollarTap;

	// Use this for initialization
    void Start()
    {

        GameObject bgObject = GameObject.Find("backgroundSND");
        scrDontDestroy = bgObject.GetComponent<scr_dontDestroy>();

        GameObject scoreObject = GameObject.FindWithTag("game_controller");
        if (scoreObject != null)
        {
            scrController = scoreObject.GetComponent<scr_controller>();
        }
        if (scrController == null)
        {
            Debug.Log("Cannot find 'scr_controller' script");
        }

        GameObject playSoundObj = GameObject.FindWithTag("sound");
        if (playSoundObj != null)
        {
            scrPlaySound = playSoundObj.GetComponent<scr_playSound>();
        }
        if (scrPlaySound == null)
        {
            Debug.Log("Cannot find 'scr_controller' script");
        }

        randomEffect = UnityEngine.Random.Range(1f, 4f);
        moveRight = true;
        dir = "";
        count = 2.0f;

       
        // Between 5% and 10% of normal gravity, so the fall speed varies from one dollar to the
        // next.
        randomWeight = UnityEngine.Random.Range(0.05f, 0.1f);
        gameObject.GetComponent<Rigidbody2D>().gravityScale = randomWeight;

    }
    
    // Update is called once per frame
    void Update()
    {
        // isKinematic follows canClick every frame, so while gameplay is held the dollar stops
        // where it is and resumes falling afterwards.
        if (scrDontDestroy.canClick)
        {
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
        }
        else if (scrDontDestroy.canClick == false)
        {
            gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
        }

        if (scrDontDestroy.canClick)
        {
            if (randomEffect >= 1f && randomEffect < 2f)
            {
            }
            else if (randomEffect >= 2f && randomEffect < 3f)
            {
            }
            else if (randomEffect >= 3f && randomEffect <= 4f)
            {
            }

            if (moveRight)
            {
            }
            else if (moveRight == false)
            {
            }

            // Counts down in seconds. At zero it resets to 2 and moveRight flips, so at 60 fps the
            // direction changes about every 120 frames.
            count -= (1 * Time.deltaTime);

            if (count <= 0)
            {
                count = 2.0f;
                if (moveRight)
                {
                    moveRight = false;
                }
                else if (moveRight == false)
                {
                    moveRight = true;
                }
            }
        }
    }


    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            if (scrDontDestroy.paused == false)
            {
                clickedHere = true;
            }
        }
    }

    void OnTouchDown()
    {
        // Both conditions must hold; otherwise the touch is ignored and the dollar stays.
        if (scrDontDestroy.paused == false && scrDontDestroy.canClick)
        {

            scrController.dollarScore += 5;
            // The offset scales with the frame time; at a 0.02 s frame the effect appears 0.4 to
            // the right and 1.0 above the dollar.
            Instantiate(dollarTap, new Vector3(gameObject.transform.localPosition.x + 20 * Time.deltaTime, gameObject.transform.localPosition.y + 50 * Time.deltaTime, gameObject.transform.localPosition.z), Quaternion.identity);
            // This saves the shared superDollar value, while the +5 above went to the controller's
            // dollarScore.
            SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);
            scrDontDestroy.playCashSound();
           
            Destroy(gameObject);
        }
    }

   void OnCollisionEnter2D(Collision2D col) {
        if (col.gameObject.tag == "death") {
            print("died");
            Destroy(gameObject);
        } 
        
        
        // A collision with an object named exactly "pre_can" clears canTap; the print shows the
        // value before it is cleared.
        if(col.gameObject.name == "pre_can") {
            print(canTap);
            canTap = false;

        }
        
    }


}
