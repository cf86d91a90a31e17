/*
 * Tints this object's sprite once at Start, using the saved language on scr_dontDestroy: opaque
 * black for "CZ", and the other colour for every other value, including an empty one.
 */
using UnityEngine;

public class scr_fontColor : MonoBehaviour {

    scr_dontDestroy scrDontDestroy;

	// Use this for initialization
	void Start () {
        GameObject bgObject = GameObject.Find("backgroundSND");
        scrDontDestroy = bgObject.GetComponent<scr_dontDestroy>();

        if (scrDontDestroy.language == "CZ")
        {
            GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1);
        }
        else
        {
            GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1);
        }

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
