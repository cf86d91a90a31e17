/*
 * Drives the game-over screen. Start finds the persistent scr_dontDestroy and the controller, and
 * lowers all four background tracks to 0.3 volume. Update then shows the saved score, best score
 * and dollars from SaveData on every frame.
 */
using UnityEngine;

public class scr_gameOverScnController : MonoBehaviour {

    scr_dontDestroy scrDontDestroy;

	public GUIText scoreText;
	public GUIText bestScoreText;
	public GUIText dollarScoreText;
	public TextMesh newScoreText;
	public TextMesh newBestScoreText;
	public TextMesh newCrazyBucksText;

	scr_controller scrController;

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

        // scr_dontDestroy.Count sets these volumes back to 1 when the player leaves this scene.
        scrDontDestroy.snd_bg_fence.volume = 0.3f;
        scrDontDestroy.snd_bg_fall.volume = 0.3f;
        scrDontDestroy.snd_bg_snow.volume = 0.3f;
        scrDontDestroy.snd_bg_night.volume = 0.3f;
	}
	
	// Update is called once per frame
	void Update () {

        // These labels show the values read from SaveData, not the controller's live properties.
        newScoreText.text = "" + SaveData.GetInt(SaveTypes.TYPE_SCORE, 0);
        newBestScoreText.text = "" + SaveData.GetInt(SaveTypes.TYPE_BESTSCORE, 0);
        newCrazyBucksText.text = "" + SaveData.GetInt(SaveTypes.TYPE_DOLLAR, 0);

	}
}
