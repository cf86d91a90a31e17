/*
 * Swaps the image on one sprite object for the version matching the player's chosen language,
 * once, when the object starts. Start finds the object named backgroundSND and reads the language
 * code and the bg_fall flag from its scr_dontDestroy component. It then matches this GameObject's
 * own name against a fixed list of names. Each matched name selects one group of four sprites
 * assigned in the Inspector, and the language code picks one of them for the SpriteRenderer on the
 * same object. The same component can sit on many objects, and each uses only the group its name
 * selects.
 */
using UnityEngine;

/// <summary>
/// An object name or language code that matches no branch leaves the sprite that was set in the
/// scene untouched, so the scene's sprite is the fallback.
/// </summary>
public class Scr_languageSpriteManager : MonoBehaviour // Sprite Manager
{
	/// <summary>
	/// Reference to the shared settings component. It is filled in Start and read only there, and
	/// nothing in this class writes to it.
	/// </summary>
	scr_dontDestroy scrDontDestroy;

	/// <summary>
	/// Sprites come in groups of four, one for each language code: EN, CZ, PO and SP. Public fields
	/// on a MonoBehaviour are serialized, so these are assigned in the Inspector. A group member
	/// left empty assigns null, which clears the renderer's image for that language.
	/// </summary>
	public Sprite tapCanToStartEN;
	public Sprite tapCanToStartCZ;
	public Sprite tapCanToStartPO;
	public Sprite tapCanToStartSP;

	/// <summary>
	/// This group is used for the object named spr_hud_noAds, not for spr_btn_inApp_noAds, which
	/// takes the noAd group below.
	/// </summary>
	public Sprite askEN;
	public Sprite askCZ;
	public Sprite askPO;
	public Sprite askSP;

	public Sprite yesEN;
	public Sprite yesCZ;
	public Sprite yesPO;
	public Sprite yesSP;

	public Sprite noEN;
	public Sprite noCZ;
	public Sprite noPO;
	public Sprite noSP;

	public Sprite neverEN;
	public Sprite neverCZ;
	public Sprite neverPO;
	public Sprite neverSP;

	public Sprite bgEN;
	public Sprite bgCZ;
	public Sprite bgPO;
	public Sprite bgSP;

	/// <summary>
	/// Shared by two objects, spr_btn_select_fence and spr_btn_select_fall. The second receives it
	/// only when bg_fall is 1.
	/// </summary>
	public Sprite selectEN;
	public Sprite selectCZ;
	public Sprite selectPO;
	public Sprite selectSP;

	public Sprite gameOverEN;
	public Sprite gameOverCZ;
	public Sprite gameOverPO;
	public Sprite gameOverSP;

	public Sprite restartEN;
	public Sprite restartCZ;
	public Sprite restartPO;
	public Sprite restartSP;

	public Sprite shopEN;
	public Sprite shopCZ;
	public Sprite shopPO;
	public Sprite shopSP;

	/// <summary>
	/// Shown only on the object named spr_btn_inApp_noAds.
	/// </summary>
	public Sprite noAdEN;
	public Sprite noAdCZ;
	public Sprite noAdPO;
	public Sprite noAdSP;

	public Sprite pointHUDEN;
	public Sprite pointHUDCZ;
	public Sprite pointHUDPO;
	public Sprite pointHUDSP;

	/// <summary>
	/// Chosen for the object named spr_text_pause_english under every language code, including CZ,
	/// PO and SP, so the object name does not restrict the language.
	/// </summary>
	public Sprite pauseEN;
	public Sprite pauseCZ;
	public Sprite pausePO;
	public Sprite pauseSP;

	public Sprite optionEN;
	public Sprite optionCZ;
	public Sprite optionPO;
	public Sprite optionSP;

	public Sprite sfxEN;
	public Sprite sfxCZ;
	public Sprite sfxPO;
	public Sprite sfxSP;

	public Sprite musicEN;
	public Sprite musicCZ;
	public Sprite musicPO;
	public Sprite musicSP;

	public Sprite crazyBucksEN;
	public Sprite crazyBucksCZ;
	public Sprite crazyBucksPO;
	public Sprite crazyBucksSP;

	public Sprite languageEN;
	public Sprite languageCZ;
	public Sprite languagePO;
	public Sprite languageSP;

	public Sprite cansEN;
	public Sprite cansCZ;
	public Sprite cansPO;
	public Sprite cansSP;

	// Use this for initialization
	void Start () {
		// GameObject.Find searches active objects by exact name and returns null when none
		// matches. In that case the next line throws and no sprite is set. Each instance of this
		// component runs its own search in its own Start.
		GameObject backgroundSND = GameObject.Find("backgroundSND");
		// The settings are read only once, here. A language change made later does not refresh
		// objects that have already started; only objects that start afterwards pick up the new
		// code.
		scrDontDestroy = backgroundSND.GetComponent<scr_dontDestroy>();

		// NO ADS
		if(gameObject.name == "spr_hud_noAds")
		{
			// Language codes are compared exactly and case-sensitively, so a value such as en, or
			// any code outside the four, matches no branch and leaves the sprite as it was.
			// GetComponent<SpriteRenderer> is called only inside a matching branch, so an object
			// without a renderer fails only when both its name and its language match.
			if(scrDontDestroy.language == "EN")
			{
				// For example, an object named spr_hud_noAds with language EN ends up showing
				// askEN, and with language SP it shows askSP.
				GetComponent<SpriteRenderer>().sprite = askEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = askCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = askPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = askSP;
			}
		}
		// YES
		else if(gameObject.name == "spr_btn_yes")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = yesEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = yesCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = yesPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = yesSP;
			}
		}
		// NO
		else if(gameObject.name == "spr_btn_no")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = noEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = noCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = noPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = noSP;
			}
		}
		// NEVER
		else if(gameObject.name == "spr_btn_never")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = neverEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = neverCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = neverPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = neverSP;
			}
		}
		// BG
		else if(gameObject.name == "spr_text_bg")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = bgEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = bgCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = bgPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = bgSP;
			}
		}
		// SELECT Fence
		else if(gameObject.name == "spr_btn_select_fence")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = selectEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = selectCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = selectPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = selectSP;
			}
		}
		// SELECT Fall
		else if(gameObject.name == "spr_btn_select_fall")
		{
			// The fall button is localized only when bg_fall equals 1. Any other value, such as 0,
			// skips the whole language check, and the sprite stays as it was placed in the scene.
			if(scrDontDestroy.bg_fall == 1)
			{
				if(scrDontDestroy.language == "EN")
				{
					GetComponent<SpriteRenderer>().sprite = selectEN;
				}
				else if(scrDontDestroy.language == "CZ")
				{
					GetComponent<SpriteRenderer>().sprite = selectCZ;
				}
				else if(scrDontDestroy.language == "PO")
				{
					GetComponent<SpriteRenderer>().sprite = selectPO;
				}
				else if(scrDontDestroy.language == "SP")
				{
					GetComponent<SpriteRenderer>().sprite = selectSP;
				}
			}
		}
		// GAMEOVER
		else if(gameObject.name == "spr_scoreBoard")
		{
			// The scoreboard takes the gameOver group. Its localized image is chosen when the
			// object starts, and it is not swapped again later.
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = gameOverEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = gameOverCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = gameOverPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = gameOverSP;
			}
		}
		// RESTART
		else if(gameObject.name == "spr_btn_restart")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = restartEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = restartCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = restartPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = restartSP;
			}
		}
		// SHOPS!
		else if(gameObject.name == "spr_text_shops")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = shopEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = shopCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = shopPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = shopSP;
			}
		}
		// NO ADD
		else if(gameObject.name == "spr_btn_inApp_noAds")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = noAdEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = noAdCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = noAdPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = noAdSP;
			}
		}
		// HUD points
		else if(gameObject.name == "spr_HUD_points")
		{
			// Object names are compared exactly as well, including the uppercase HUD here. A
			// renamed or differently cased object matches nothing and silently keeps its scene
			// sprite.
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = pointHUDEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = pointHUDCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = pointHUDPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = pointHUDSP;
			}
		}
		// pause
		else if(gameObject.name == "spr_text_pause_english")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = pauseEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = pauseCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = pausePO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = pauseSP;
			}
		}
		// tap
		else if(gameObject.name == "spr_text_tapCan")
		{
			// For example, spr_text_tapCan with language CZ ends up showing tapCanToStartCZ.
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = tapCanToStartEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = tapCanToStartCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = tapCanToStartPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = tapCanToStartSP;
			}
		}
		// options
		else if(gameObject.name == "spr_text_options")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = optionEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = optionCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = optionPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = optionSP;
			}
		}
		// SFX
		else if(gameObject.name == "spr_text_sfx")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = sfxEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = sfxCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = sfxPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = sfxSP;
			}
		}
		// MUSIC
		else if(gameObject.name == "spr_text_music")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = musicEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = musicCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = musicPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = musicSP;
			}
		}
		// Crazybucks
		else if(gameObject.name == "spr_text_dollars")
		{
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = crazyBucksEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = crazyBucksCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = crazyBucksPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = crazyBucksSP;
			}
		}
		// LANGUAGE
		else if(gameObject.name == "spr_btn_languages")
		{
			// The language button is localized from the same stored code, so it shows the image
			// for the language currently selected.
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = languageEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = languageCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = languagePO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = languageSP;
			}
		}
		else if(gameObject.name == "spr_text_cans")
		{
			// This is the last name in the chain. Names are tested in order with else-if, so an
			// object matches at most one branch and its sprite is set at most once per Start.
			if(scrDontDestroy.language == "EN")
			{
				GetComponent<SpriteRenderer>().sprite = cansEN;
			}
			else if(scrDontDestroy.language == "CZ")
			{
				GetComponent<SpriteRenderer>().sprite = cansCZ;
			}
			else if(scrDontDestroy.language == "PO")
			{
				GetComponent<SpriteRenderer>().sprite = cansPO;
			}
			else if(scrDontDestroy.language == "SP")
			{
				GetComponent<SpriteRenderer>().sprite = cansSP;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
