/*
 * Runs the shop screen via the persistent backgroundSND object, checking lives on start and
 * showing its superDollar balance every frame.
 */
using UnityEngine;
using Soomla.Store;

public class scr_shopController : MonoBehaviour
{

	public GUIText superDollarText;
	public TextMesh newSuperDollarText;

	scr_dontDestroy scrDontDestroy;

	// Use this for initialization
	void Start ()
	{
		GameObject SND= GameObject.Find ("backgroundSND");
		scrDontDestroy = SND.GetComponent<scr_dontDestroy> ();
		scrDontDestroy.CheckLives ();

		if (scrDontDestroy.noBuy == true) {
			new StoreEventHandler ();
			// Clearing the flag stops later shop visits from creating another handler.
			scrDontDestroy.noBuy = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

		newSuperDollarText.text = string.Empty+scrDontDestroy.superDollar;


	}
}
