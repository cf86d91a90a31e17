/*
 * Runs a sprite button whose behaviour depends on the name of the loaded scene and on the exact
 * name of its own GameObject. It covers the skins, backgrounds, options, language, in-app, ask and
 * noCheating scenes. Start finds the shared scr_dontDestroy component on the backgroundSND object
 * and adds an AudioSource for the purchase sound. In the skins and background scenes it also finds
 * the transition component on the Transition object. Each Update first redraws the button from
 * scr_dontDestroy's flags, then handles input: a press over the collider enlarges the button,
 * plays a click and records the button's action in clicked, and a release over the same collider
 * shrinks it and carries out that action. The actions buy or select skins and backgrounds with
 * superDollar, toggle options, set the language, start Soomla store purchases or load another
 * scene, and they save changed values to PlayerPrefs or SaveData.
 */
using UnityEngine;

public class scr_shopButtons : MonoBehaviour
{
    /// <summary>
    /// Shared state that every branch reads and writes. It holds ownership flags for the skins zero
    /// to eleven and for the backgrounds, plus superDollar, lives, the sfx, music and spawnDollars
    /// switches, select, bgSelect, language, adsActive and canAsk. Start fills this reference from
    /// the backgroundSND object. If that object is missing, Find returns null and Start throws, and
    /// every later use fails as well.
    /// </summary>
    scr_dontDestroy scrDontDestroy;

    /// <summary>
    /// OnMouseOver and OnMouseExit keep this flag current. Both press and release are ignored
    /// unless the pointer is over this button's collider at that moment, except that a release
    /// elsewhere shrinks the button back.
    /// </summary>
    bool isMouseInside = false;


    /// <summary>
    /// A skin button shows skin while scr_dontDestroy marks that skin as owned (1) and price while
    /// it is 0. Update picks between the two every frame, so a purchase made on release changes the
    /// sprite on the next frame.
    /// </summary>
    public Sprite skin;
    public Sprite price;

    /// <summary>
    /// A background button shows bgSelect for an owned background and bgPrice for one not yet
    /// bought. The fence button is the exception: code only ever gives it bgPrice, and once the
    /// fence is owned its sprite stays as it was.
    /// </summary>
    public Sprite bgSelect;
    public Sprite bgPrice;

    /// <summary>
    /// An option button shows optionSelectYes while its setting is 1 and optionSelectNo while it is
    /// 0.
    /// </summary>
    public Sprite optionSelectNo;
    public Sprite optionSelectYes;


    /// <summary>
    /// Update's drawing half sets these each frame from the same count test that sets the arrow's
    /// alpha. The release branch checks them again before moving the transition, so clicking a
    /// hidden arrow does nothing.
    /// </summary>
    bool canLeft;
    bool canRight;

    bool canSkinLeft;
    bool canSkinRight;

    /// <summary>
    /// Public, but Start replaces any Inspector value with a new AudioSource on this object that
    /// plays the Resources clip CASHREG. It plays after each successful purchase or unlock, and
    /// only while sfx is 1.
    /// </summary>
    public AudioSource snd_buy;

    /// <summary>
    /// Remembers which button was pressed, so the mouse-up branch acts only on the button the press
    /// started on. It starts as "nothing", so a release without a matching press on this object
    /// matches no case and does nothing. A release over this button keeps it, so the last value
    /// stays until the next press overwrites it; a release elsewhere sets it back to "nothing".
    /// </summary>
    string clicked = "nothing";

    /// <summary>
    /// Start sets at most one of these: the background one in scn_bg and the skin one in scn_skins.
    /// The other stays null, and Update reaches each one only in its own scene. Both are read
    /// through count and maxCount and moved with forward and backward.
    /// </summary>
    scr_bg_transition scrBGTransition;
    scr_skin_transition scrSkinTransition;

    /// <summary>
    /// The skin buttons default through default7 show this while their skin is owned and hide it
    /// while it is not. The default8 to default11 branches never touch it, and neither does any
    /// other button, so it is dereferenced only on those eight skin buttons.
    /// </summary>
    public GameObject eyes;

    // Use this for initialization
    void Start()
    {

        // GameObject.Find searches only active objects by exact name. If it finds nothing it
        // returns null, and the GetComponent call on the next line throws, so backgroundSND has to
        // be active when this button starts.
        GameObject BgSND = GameObject.Find("backgroundSND");
        scrDontDestroy = BgSND.GetComponent<scr_dontDestroy>();

        // Scene names are compared as exact strings. In any scene other than these two, both
        // transition references stay null.
        if (Application.loadedLevelName == "scn_bg")
        {
            GameObject Transition = GameObject.Find("Transition");
            // GetComponent returns null when Transition lacks the script. The arrow checks in
            // Update would then throw when they read count.
            scrBGTransition = Transition.GetComponent<scr_bg_transition>();
        }
        else if (Application.loadedLevelName == "scn_skins")
        {
            GameObject Transition = GameObject.Find("Transition");
            scrSkinTransition = Transition.GetComponent<scr_skin_transition>();
        }

        // AddComponent runs on every Start, so the object ends up with one more AudioSource than
        // it had in the scene. The click played on press uses GetComponent<AudioSource>, which
        // returns the first one found. If the object had no AudioSource of its own, that first one
        // is this component, and the click plays the CASHREG clip.
        snd_buy = gameObject.AddComponent<AudioSource>();
        // Resources.Load takes a path inside a Resources folder, without the file extension. If no
        // asset matches, it returns null and snd_buy is left with no clip.
        snd_buy.clip = (AudioClip)Resources.Load("CASHREG");
    }

    // Update is called once per frame
    void Update()
    {

        //SKINS
        if (Application.loadedLevelName == "scn_skins")
        {
            // The drawing half runs every frame whatever the input, and redraws this button from
            // the current state. It chooses the case by scene name first and then by this
            // GameObject's exact name; a name that matches no case is left untouched. Because it
            // runs before the input half, a change made on release shows from the next frame.
            if (this.gameObject.name == "spr_btn_arrow_left")
            {
                // The left arrow is shown only while count is above 1. For example, count 1 sets
                // alpha 0 and canLeft false, and count 2 sets alpha 1 and canLeft true.
                if (scrSkinTransition.count > 1)
                {
                    // The color is read, only its alpha is changed and it is written back, so the
                    // red, green and blue channels keep their values.
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 1;
                    GetComponent<Renderer>().material.color = temp;

                    canLeft = true;
                }
                else
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 0;
                    GetComponent<Renderer>().material.color = temp;

                    canLeft = false;
                }
            }
            else if (this.gameObject.name == "spr_btn_arrow_right")
            {
                // The right arrow hides on the last item. For example, with maxCount 12, count 11
                // shows it and sets canRight, and count 12 hides it and clears canRight.
                if (scrSkinTransition.count < scrSkinTransition.maxCount)
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 1;
                    GetComponent<Renderer>().material.color = temp;

                    canRight = true;
                }
                else
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 0;
                    GetComponent<Renderer>().material.color = temp;

                    canRight = false;
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default")
            {
                // The ownership flags are treated as 0 or 1. Any other value matches neither
                // branch and leaves both the sprite and eyes as they were.
                if (scrDontDestroy.zero == 1)
                {
                    // When ownership is 1, the sprite becomes skin and eyes is switched on in the
                    // same frame, so the two always change together.
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.zero == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }

            }
            else if (this.gameObject.name == "spr_btn_skin_default1")
            {
                if (scrDontDestroy.one == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.one == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default2")
            {
                if (scrDontDestroy.two == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.two == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }
            }

            else if (this.gameObject.name == "spr_btn_skin_default3")
            {
                if (scrDontDestroy.three == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.three == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }


            }
            else if (this.gameObject.name == "spr_btn_skin_default4")
            {
                if (scrDontDestroy.four == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.four == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }

            }
            else if (this.gameObject.name == "spr_btn_skin_default5")
            {
                if (scrDontDestroy.five == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.five == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default6")
            {
                if (scrDontDestroy.six == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.six == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default7")
            {
                if (scrDontDestroy.seven == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;
                    eyes.SetActive(true);
                }
                else if (scrDontDestroy.seven == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    eyes.SetActive(false);
                }

            }
            else if (this.gameObject.name == "spr_btn_skin_default8")
            {
                // From default8 on, only the sprite changes; these branches neither show nor hide
                // eyes.
                if (scrDontDestroy.eight == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;

                }
                else if (scrDontDestroy.eight == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                    
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default9")
            {
                if (scrDontDestroy.nine == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;

                }
                else if (scrDontDestroy.nine == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                   
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default10")
            {
                if (scrDontDestroy.ten == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;

                }
                else if (scrDontDestroy.ten == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;
                
                }
            }
            else if (this.gameObject.name == "spr_btn_skin_default11")
            {
                if (scrDontDestroy.eleven == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = skin;

                }
                else if (scrDontDestroy.eleven == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = price;

                }
            }
        }


        //BGS
        else if (Application.loadedLevelName == "scn_bg")
        {
            if (this.gameObject.name == "spr_btn_arrow_left")
            {
                // The arrows follow the same rule as in the skins scene, but read the background
                // transition's count and maxCount.
                if (scrBGTransition.count > 1)
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 1;
                    GetComponent<Renderer>().material.color = temp;

                    canLeft = true;
                }
                else
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 0;
                    GetComponent<Renderer>().material.color = temp;

                    canLeft = false;
                }
            }
            else if (this.gameObject.name == "spr_btn_arrow_right")
            {
                if (scrBGTransition.count < scrBGTransition.maxCount)
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 1;
                    GetComponent<Renderer>().material.color = temp;

                    canRight = true;
                }
                else
                {
                    Color temp;
                    temp = GetComponent<Renderer>().material.color;
                    temp.a = 0;
                    GetComponent<Renderer>().material.color = temp;

                    canRight = false;
                }
            }
            else if (this.gameObject.name == "spr_btn_select_fence")
            {
                // An owned fence button keeps whatever sprite it already has; only the unowned
                // state is drawn here.
                if (scrDontDestroy.bg_fence == 1)
                {

                }
                else if (scrDontDestroy.bg_fence == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = bgPrice;
                }
            }
            else if (this.gameObject.name == "spr_btn_select_fall")
            {
                // The fall, snow and night buttons all show bgSelect when owned and bgPrice when
                // not.
                if (scrDontDestroy.bg_fall == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = bgSelect;
                }
                else if (scrDontDestroy.bg_fall == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = bgPrice;
                }
            }
            else if (this.gameObject.name == "spr_btn_select_snow")
            {
                if (scrDontDestroy.bg_snow == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = bgSelect;
                }
                else if (scrDontDestroy.bg_snow == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = bgPrice;
                }
            }
            else if (this.gameObject.name == "spr_btn_select_night")
            {
                if (scrDontDestroy.bg_night == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = bgSelect;
                }
                else if (scrDontDestroy.bg_night == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = bgPrice;
                }
            }
        }


        else if (Application.loadedLevelName == "scn_options")
        {
            if (this.gameObject.name == "spr_btn_sfx")
            {
                // Each option sprite mirrors its stored 0 or 1, so a toggle made on release shows
                // on the next frame.
                if (scrDontDestroy.sfx == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectYes;
                }
                else if (scrDontDestroy.sfx == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectNo;
                }
            }
            else if (this.gameObject.name == "spr_btn_music")
            {
                if (scrDontDestroy.music == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectYes;
                }
                else if (scrDontDestroy.music == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectNo;
                }
            }
            else if (this.gameObject.name == "spr_btn_dollars")
            {
                if (scrDontDestroy.spawnDollars == 1)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectYes;
                }
                else if (scrDontDestroy.spawnDollars == 0)
                {
                    GetComponent<SpriteRenderer>().sprite = optionSelectNo;
                }
            }
        }

        else if (Application.loadedLevelName == "scn_inApp")
        {
            if (this.gameObject.name == "spr_btn_inApp_noAds")
            {
                // Once adsActive is 1, the no-ads button destroys its own GameObject. Destroy
                // takes effect after the current update, so the input half below still runs once
                // in this frame.
                if (scrDontDestroy.adsActive == 1)
                {
                    Destroy(this.gameObject);
                }
            }
        }

        // The input half acts only while the pointer is over this collider. A press in one of the
        // listed scenes enlarges the button and records its action. A release then shrinks the
        // button and performs the recorded action. In any scene not listed, neither a press nor a
        // release inside has any effect.
        if (isMouseInside == true)
        {
            // GetMouseButtonDown and GetMouseButtonUp are each true for a single frame. Because
            // this is an if/else chain, a press and a release in the same frame act on the press
            // alone.
            if (Input.GetMouseButtonDown(0) == true)
            {
                if (Application.loadedLevelName == "scn_skins")
                {
                    // Scale 1.2 marks the pressed state. z is set to 0 here, and every reset below
                    // also uses scale 1 with z 0.
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        // This is the click, played on press and only while sfx is 1. The purchase
                        // sound, snd_buy, is played separately on release.
                        GetComponent<AudioSource>().Play();
                    }

                    // Object names map to action keys that the release branch compares against. An
                    // object name with no case here still scales up and clicks, but leaves clicked
                    // as it was.
                    if (this.gameObject.name == "spr_btn_arrow_left")
                    {
                        clicked = "arrowLeft";
                    }
                    else if (this.gameObject.name == "spr_btn_arrow_right")
                    {
                        clicked = "arrowRight";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_hearts")
                    {
                        // The hearts button has no drawing case above, so its sprite stays as it
                        // was set in the scene.
                        clicked = "hearts";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default")
                    {
                        clicked = "zero";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default1")
                    {
                        clicked = "one";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default2")
                    {
                        clicked = "two";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default3")
                    {
                        clicked = "three";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default4")
                    {
                        clicked = "four";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default5")
                    {
                        clicked = "five";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default6")
                    {
                        clicked = "six";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default7")
                    {
                        clicked = "seven";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default8")
                    {
                        clicked = "eight";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default9")
                    {
                        clicked = "nine";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default10")
                    {
                        clicked = "ten";
                    }
                    else if (this.gameObject.name == "spr_btn_skin_default11")
                    {
                        clicked = "eleven";
                    }
                }
                else if (Application.loadedLevelName == "scn_inApp")
                {
                    // The in-app buttons record their pack as a key, and the release branch turns
                    // each key into a Soomla item id.
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    if (this.gameObject.name == "spr_btn_inApp_noAds")
                    {
                        clicked = "noAds";
                    }
                    else if (this.gameObject.name == "spr_btn_inApp_300")
                    {
                        clicked = "300";
                    }
                    else if (this.gameObject.name == "spr_btn_inApp_900")
                    {
                        clicked = "900";
                    }
                    else if (this.gameObject.name == "spr_btn_inApp_2500")
                    {
                        clicked = "2500";
                    }
                    else if (this.gameObject.name == "spr_btn_inApp_5000")
                    {
                        clicked = "5000";
                    }
                    else if (this.gameObject.name == "spr_btn_inApp_10000")
                    {
                        clicked = "10000";
                    }
                }
                else if (Application.loadedLevelName == "scn_bg")
                {
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    // The background scene records the arrows and the four background buttons; the
                    // drawing half above uses the same names.
                    if (this.gameObject.name == "spr_btn_arrow_left")
                    {
                        clicked = "arrowLeft";
                    }
                    else if (this.gameObject.name == "spr_btn_arrow_right")
                    {
                        clicked = "arrowRight";
                    }
                    else if (this.gameObject.name == "spr_btn_select_fence")
                    {
                        clicked = "selectFence";
                    }
                    else if (this.gameObject.name == "spr_btn_select_fall")
                    {
                        clicked = "selectFall";
                    }
                    else if (this.gameObject.name == "spr_btn_select_snow")
                    {
                        clicked = "selectSnow";
                    }
                    else if (this.gameObject.name == "spr_btn_select_night")
                    {
                        clicked = "selectNight";
                    }
                }
                else if (Application.loadedLevelName == "scn_options")
                {
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    // The three toggles and the languages button; only the toggles have drawing
                    // cases above.
                    if (this.gameObject.name == "spr_btn_sfx")
                    {
                        clicked = "sfx";
                    }
                    else if (this.gameObject.name == "spr_btn_music")
                    {
                        clicked = "music";
                    }
                    else if (this.gameObject.name == "spr_btn_dollars")
                    {
                        clicked = "dollars";
                    }
                    else if (this.gameObject.name == "spr_btn_languages")
                    {
                        clicked = "languages";
                    }
                }
                else if (Application.loadedLevelName == "scn_language")
                {
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    // Each of the four language buttons records a key that leads to a two-letter
                    // code saved on release.
                    if (this.gameObject.name == "spr_btn_english")
                    {
                        clicked = "english";
                    }
                    else if (this.gameObject.name == "spr_btn_chinese")
                    {
                        clicked = "chinese";
                    }
                    else if (this.gameObject.name == "spr_btn_portugese")
                    {
                        clicked = "portugese";
                    }
                    else if (this.gameObject.name == "spr_btn_spanish")
                    {
                        clicked = "spanish";
                    }
                }
                else if (Application.loadedLevelName == "scn_ask")
                {
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    // The ask scene has three answers; their effects are in the matching release
                    // branch.
                    if (this.gameObject.name == "spr_btn_yes")
                    {
                        clicked = "askYes";
                    }
                    else if (this.gameObject.name == "spr_btn_no")
                    {
                        clicked = "askNo";
                    }
                    else if (this.gameObject.name == "spr_btn_never")
                    {
                        clicked = "askNever";
                    }
                }
                else if (Application.loadedLevelName == "scn_noCheating")
                {
                    transform.localScale = new Vector3(1.2f, 1.2f, 0);

                    if (scrDontDestroy.sfx == 1)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    // Only the close button is recognised in this scene.
                    if (this.gameObject.name == "spr_btn_close")
                    {
                        clicked = "close";
                    }
                }
            }
            else if (Input.GetMouseButtonUp(0) == true)
            {
                // Release handling mirrors the press branch scene by scene. It dispatches on
                // clicked rather than on the object name, so it acts only on an action that this
                // same button recorded on press.
                if (Application.loadedLevelName == "scn_skins")
                {
                    // A release inside resets the scale here; a release elsewhere resets it at
                    // the end of Update.
                    transform.localScale = new Vector3(1, 1, 0);

                    // The bound check on count is repeated alongside canLeft. Both come from the
                    // same count, so a hidden arrow never moves the transition.
                    if (clicked == "arrowLeft")
                    {
                        if (scrSkinTransition.count > 1 && canLeft == true)
                        {
                            scrSkinTransition.backward();
                        }
                    }
                    else if (clicked == "arrowRight")
                    {
                        if (scrSkinTransition.count < scrSkinTransition.maxCount && canRight == true)
                        {
                            scrSkinTransition.forward();
                        }
                    }
                    else if (clicked == "hearts")
                    {
                        // A heart costs 50 superDollar, and lives are capped at 10. For example,
                        // lives 9 and superDollar 120 become lives 10 and superDollar 70; a
                        // further tap then finds lives at 10 and does nothing. If lives are below
                        // 10 but superDollar is under 50, the in-app scene is loaded instead.
                        if (scrDontDestroy.lives < 10)
                        {
                            if (scrDontDestroy.superDollar >= 50)
                            {
                                scrDontDestroy.lives += 1;
                                // Lives and superDollar are stored through SaveData under their
                                // SaveTypes keys, while the skin and background flags are written
                                // straight to PlayerPrefs.
                                SaveData.SetInt(SaveTypes.TYPE_LIVES, scrDontDestroy.lives);

                                scrDontDestroy.superDollar -= 50;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);


                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.lives >= 10)
                        {

                        }
                    }
                    else if (clicked == "zero")
                    {
                        // The default skin unlocks on its first tap with no superDollar check and
                        // no charge. Once it is owned, a tap selects it with select 0 and loads
                        // the menu.
                        if (scrDontDestroy.zero == 0)
                        {
                            scrDontDestroy.zero = 1;
                            PlayerPrefs.SetInt("zero", scrDontDestroy.zero);
                            if (scrDontDestroy.sfx == 1)
                            {
                                snd_buy.Play();
                            }
                        }
                        else if (scrDontDestroy.zero == 1)
                        {
                            // select is written to PlayerPrefs under "select" before the menu
                            // scene is loaded, and each owned skin below does the same.
                            scrDontDestroy.select = 0;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "one")
                    {
                        // Each paid skin follows one pattern. If it is unowned and superDollar
                        // covers the price, the flag is set to 1 and saved, the price is
                        // subtracted, superDollar is saved and snd_buy plays. If it is unowned and
                        // unaffordable, the in-app scene opens and nothing changes. If it is
                        // already owned, select is stored and the menu loads. This skin costs 3500
                        // and selects 5.
                        if (scrDontDestroy.one == 0)
                        {
                            // The test is greater-or-equal, so an exact balance buys. For example,
                            // superDollar 3500 buys and leaves 0, while 3499 opens scn_inApp.
                            if (scrDontDestroy.superDollar >= 3500)
                            {
                                scrDontDestroy.one = 1;
                                PlayerPrefs.SetInt("one", scrDontDestroy.one);

                                scrDontDestroy.superDollar -= 3500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.one == 1)
                        {
                            // select is not always the button's index: one selects 5, two selects
                            // 1 and five selects 2. zero, three, four and six to eleven select
                            // their own index.
                            scrDontDestroy.select = 5;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "two")
                    {
                        if (scrDontDestroy.two == 0)
                        {
                            // This skin costs 500 and selects 1. For example, superDollar 800 buys
                            // it and leaves 300.
                            if (scrDontDestroy.superDollar >= 500)
                            {
                                scrDontDestroy.two = 1;
                                PlayerPrefs.SetInt("two", scrDontDestroy.two);

                                scrDontDestroy.superDollar -= 500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.two == 1)
                        {
                            scrDontDestroy.select = 1;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "three")
                    {
                        if (scrDontDestroy.three == 0)
                        {
                            // This skin costs 1000 and selects 3. For example, superDollar 1200
                            // buys it and leaves 200, and the next frame's redraw swaps price for
                            // skin on this button.
                            if (scrDontDestroy.superDollar >= 1000)
                            {
                                scrDontDestroy.three = 1;
                                PlayerPrefs.SetInt("three", scrDontDestroy.three);

                                scrDontDestroy.superDollar -= 1000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.three == 1)
                        {
                            scrDontDestroy.select = 3;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "four")
                    {
                        if (scrDontDestroy.four == 0)
                        {
                            // This skin costs 2000 and selects 4.
                            if (scrDontDestroy.superDollar >= 2000)
                            {
                                scrDontDestroy.four = 1;
                                PlayerPrefs.SetInt("four", scrDontDestroy.four);

                                scrDontDestroy.superDollar -= 2000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.four == 1)
                        {
                            scrDontDestroy.select = 4;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "five")
                    {
                        if (scrDontDestroy.five == 0)
                        {
                            // This skin costs 3500, the same as skin one, and selects 2.
                            if (scrDontDestroy.superDollar >= 3500)
                            {
                                scrDontDestroy.five = 1;
                                PlayerPrefs.SetInt("five", scrDontDestroy.five);

                                scrDontDestroy.superDollar -= 3500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.five == 1)
                        {
                            scrDontDestroy.select = 2;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "six")
                    {
                        if (scrDontDestroy.six == 0)
                        {
                            // This skin costs 5000 and selects 6.
                            if (scrDontDestroy.superDollar >= 5000)
                            {
                                scrDontDestroy.six = 1;
                                PlayerPrefs.SetInt("six", scrDontDestroy.six);

                                scrDontDestroy.superDollar -= 5000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.six == 1)
                        {
                            scrDontDestroy.select = 6;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "seven")
                    {

                        if (scrDontDestroy.seven == 0)
                        {
                            // This skin costs 6500, the highest skin price in this class, and
                            // selects 7.
                            if (scrDontDestroy.superDollar >= 6500)
                            {
                                scrDontDestroy.seven = 1;
                                PlayerPrefs.SetInt("seven", scrDontDestroy.seven);

                                scrDontDestroy.superDollar -= 6500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.seven == 1)
                        {
                            scrDontDestroy.select = 7;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "eight")
                    {
                        if (scrDontDestroy.eight == 0)
                        {
                            // This skin costs 1600 and selects 8. Its drawing branch does not
                            // touch eyes.
                            if (scrDontDestroy.superDollar >= 1600)
                            {
                                scrDontDestroy.eight = 1;
                                PlayerPrefs.SetInt("eight", scrDontDestroy.eight);

                                scrDontDestroy.superDollar -= 1600;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.eight == 1)
                        {
                            scrDontDestroy.select = 8;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "nine")
                    {
                        if (scrDontDestroy.nine == 0)
                        {
                            // This skin costs 1800 and selects 9.
                            if (scrDontDestroy.superDollar >= 1800)
                            {
                                scrDontDestroy.nine = 1;
                                PlayerPrefs.SetInt("nine", scrDontDestroy.nine);

                                scrDontDestroy.superDollar -= 1800;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.nine == 1)
                        {
                            scrDontDestroy.select = 9;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "ten")
                    {
                        if (scrDontDestroy.ten == 0)
                        {
                            // This skin costs 2000 and selects 10.
                            if (scrDontDestroy.superDollar >= 2000)
                            {
                                scrDontDestroy.ten = 1;
                                PlayerPrefs.SetInt("ten", scrDontDestroy.ten);

                                scrDontDestroy.superDollar -= 2000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.ten == 1)
                        {
                            scrDontDestroy.select = 10;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                    else if (clicked == "eleven")
                    {
                        if (scrDontDestroy.eleven == 0)
                        {
                            // This skin costs 2000 and selects 11.
                            if (scrDontDestroy.superDollar >= 2000)
                            {
                                scrDontDestroy.eleven = 1;
                                PlayerPrefs.SetInt("eleven", scrDontDestroy.eleven);

                                scrDontDestroy.superDollar -= 2000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                            }
                        }
                        else if (scrDontDestroy.eleven == 1)
                        {
                            scrDontDestroy.select = 11;
                            PlayerPrefs.SetInt("select", scrDontDestroy.select);
                            Application.LoadLevel("scn_menu");
                        }
                    }
                }
                else if (Application.loadedLevelName == "scn_inApp")
                {
                    // Each key starts a store purchase of the matching item id through Soomla's
                    // StoreInventory.BuyItem. Nothing here reads a result or changes superDollar,
                    // and print only writes the key to the log.
                    transform.localScale = new Vector3(1, 1, 0);

                    if (clicked == "noAds")
                    {
                        print("noAds");
                        Soomla.Store.StoreInventory.BuyItem("remove-pack");
                    }
                    else if (clicked == "300")
                    {
                        print("300");
                        Soomla.Store.StoreInventory.BuyItem("300-pack");
                    }
                    else if (clicked == "900")
                    {
                        print("900");
                        Soomla.Store.StoreInventory.BuyItem("900-pack");
                    }
                    else if (clicked == "2500")
                    {
                        print("2500");
                        Soomla.Store.StoreInventory.BuyItem("2500-pack");
                    }
                    else if (clicked == "5000")
                    {
                        print("5000");
                        Soomla.Store.StoreInventory.BuyItem("5000-pack");
                    }
                    else if (clicked == "10000")
                    {
                        print("10000");
                        Soomla.Store.StoreInventory.BuyItem("10000-pack");
                    }
              
                }
                else if (Application.loadedLevelName == "scn_bg")
                {
                    transform.localScale = new Vector3(1, 1, 0);

                    // The arrows behave as in the skins scene, but step the background transition.
                    if (clicked == "arrowLeft")
                    {
                        if (scrBGTransition.count > 1 && canLeft == true)
                        {
                            scrBGTransition.backward();
                        }
                    }
                    else if (clicked == "arrowRight")
                    {
                        if (scrBGTransition.count < scrBGTransition.maxCount && canRight == true)
                        {
                            scrBGTransition.forward();
                        }
                    }
                    else if (clicked == "selectFence")
                    {
                        // The fence background unlocks on its first tap with no price check and no
                        // charge. stopBG and then playBG are called after the flag is saved.
                        if (scrDontDestroy.bg_fence == 0)
                        {
                            scrDontDestroy.bg_fence = 1;
                            PlayerPrefs.SetInt("bg_fence", scrDontDestroy.bg_fence);

                            if (scrDontDestroy.sfx == 1)
                            {
                                snd_buy.Play();
                            }

                            scrDontDestroy.stopBG();
                            scrDontDestroy.playBG();
                        }
                        else if (scrDontDestroy.bg_fence == 1)
                        {
                            // Choosing the fence stores an empty string as bgSelect, while each of
                            // the other backgrounds stores its own name. The stopBG and playBG
                            // calls placed after LoadLevel still run, because LoadLevel returns to
                            // this method.
                            scrDontDestroy.bgSelect = "";
                            PlayerPrefs.SetString("bgSelect", scrDontDestroy.bgSelect);
                            Application.LoadLevel("scn_menu");

                            scrDontDestroy.stopBG();
                            scrDontDestroy.playBG();
                        }

                    }
                    else if (clicked == "selectFall")
                    {
                        if (scrDontDestroy.bg_fall == 0)
                        {
                            // Fall costs 2500, snow 2000 and night 2500, and all three follow the
                            // same steps. When the price can't be met, the in-app scene is loaded
                            // and stopBG and playBG are still called; a successful purchase makes
                            // neither call. For example, superDollar 2600 buys fall and leaves
                            // 100.
                            if (scrDontDestroy.superDollar >= 2500)
                            {
                                scrDontDestroy.bg_fall = 1;
                                PlayerPrefs.SetInt("bg_fall", scrDontDestroy.bg_fall);

                                scrDontDestroy.superDollar -= 2500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                                scrDontDestroy.stopBG();
                                scrDontDestroy.playBG();
                            }

                        }
                        else if (scrDontDestroy.bg_fall == 1)
                        {
                            // An owned background is chosen by storing its name in bgSelect and in
                            // PlayerPrefs under "bgSelect"; then the menu is loaded and stopBG and
                            // playBG are called.
                            scrDontDestroy.bgSelect = "bg_fall";
                            PlayerPrefs.SetString("bgSelect", scrDontDestroy.bgSelect);
                            Application.LoadLevel("scn_menu");
                            scrDontDestroy.stopBG();
                            scrDontDestroy.playBG();
                        }

                    }
                    else if (clicked == "selectSnow")
                    {
                        if (scrDontDestroy.bg_snow == 0)
                        {
                            if (scrDontDestroy.superDollar >= 2000)
                            {
                                scrDontDestroy.bg_snow = 1;
                                PlayerPrefs.SetInt("bg_snow", scrDontDestroy.bg_snow);

                                scrDontDestroy.superDollar -= 2000;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                                scrDontDestroy.stopBG();
                                scrDontDestroy.playBG();
                            }
                        }
                        else if (scrDontDestroy.bg_snow == 1)
                        {
                            scrDontDestroy.bgSelect = "bg_snow";
                            PlayerPrefs.SetString("bgSelect", scrDontDestroy.bgSelect);
                            Application.LoadLevel("scn_menu");
                            scrDontDestroy.stopBG();
                            scrDontDestroy.playBG();
                        }
                    }
                    else if (clicked == "selectNight")
                    {
                        if (scrDontDestroy.bg_night == 0)
                        {
                            if (scrDontDestroy.superDollar >= 2500)
                            {
                                scrDontDestroy.bg_night = 1;
                                PlayerPrefs.SetInt("bg_night", scrDontDestroy.bg_night);

                                scrDontDestroy.superDollar -= 2500;
                                SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, scrDontDestroy.superDollar);

                                if (scrDontDestroy.sfx == 1)
                                {
                                    snd_buy.Play();
                                }
                            }
                            else
                            {
                                Application.LoadLevel("scn_inApp");
                                scrDontDestroy.stopBG();
                                scrDontDestroy.playBG();
                            }
                        }
                        else if (scrDontDestroy.bg_night == 1)
                        {
                            scrDontDestroy.bgSelect = "bg_night";
                            PlayerPrefs.SetString("bgSelect", scrDontDestroy.bgSelect);
                            Application.LoadLevel("scn_menu");
                            scrDontDestroy.stopBG();
                            scrDontDestroy.playBG();
                        }
                    }
                }
                else if (Application.loadedLevelName == "scn_options")
                {
                    transform.localScale = new Vector3(1, 1, 0);

                    // Each option flips between 0 and 1 and is saved under its own PlayerPrefs
                    // key. A stored value other than 0 or 1 matches neither branch and stays as it
                    // is.
                    if (clicked == "sfx")
                    {
                        if (scrDontDestroy.sfx == 0)
                        {
                            scrDontDestroy.sfx = 1;
                            PlayerPrefs.SetInt("sfx", scrDontDestroy.sfx);
                        }
                        else if (scrDontDestroy.sfx == 1)
                        {
                            scrDontDestroy.sfx = 0;
                            PlayerPrefs.SetInt("sfx", scrDontDestroy.sfx);
                        }
                    }
                    else if (clicked == "music")
                    {
                        if (scrDontDestroy.music == 0)
                        {
                            // Switching music on calls playBG, and switching it off calls stopBG,
                            // at once on release. The music flag is updated before the call and
                            // saved after it.
                            scrDontDestroy.music = 1;
                            scrDontDestroy.playBG();
                            PlayerPrefs.SetInt("music", scrDontDestroy.music);
                        }
                        else if (scrDontDestroy.music == 1)
                        {
                            scrDontDestroy.music = 0;
                            scrDontDestroy.stopBG();
                            PlayerPrefs.SetInt("music", scrDontDestroy.music);
                        }
                    }
                    else if (clicked == "dollars")
                    {
                        // spawnDollars is saved here; the controller reads it when play starts
                        // and drops no dollars while it is 0.
                        if (scrDontDestroy.spawnDollars == 0)
                        {
                            scrDontDestroy.spawnDollars = 1;
                            PlayerPrefs.SetInt("spawnDollars", scrDontDestroy.spawnDollars);
                        }
                        else if (scrDontDestroy.spawnDollars == 1)
                        {
                            scrDontDestroy.spawnDollars = 0;
                            PlayerPrefs.SetInt("spawnDollars", scrDontDestroy.spawnDollars);
                        }
                    }
                    else if (clicked == "languages")
                    {
                        // The languages button only opens the language scene; nothing is stored.
                        Application.LoadLevel("scn_language");
                    }
                }
                else if (Application.loadedLevelName == "scn_language")
                {
                    transform.localScale = new Vector3(1, 1, 0);

                    // Each language sets language to its code, saves it under "language" in
                    // PlayerPrefs and loads the menu. print writes the code to the log.
                    if (clicked == "english")
                    {
                        print("EN");
                        scrDontDestroy.language = "EN";
                        PlayerPrefs.SetString("language", scrDontDestroy.language);

                        Application.LoadLevel("scn_menu");
                    }
                    else if (clicked == "chinese")
                    {
                        print("CZ");
                        scrDontDestroy.language = "CZ";
                        PlayerPrefs.SetString("language", scrDontDestroy.language);

                        Application.LoadLevel("scn_menu");
                    }
                    else if (clicked == "portugese")
                    {
                        print("PO");
                        scrDontDestroy.language = "PO";
                        PlayerPrefs.SetString("language", scrDontDestroy.language);

                        Application.LoadLevel("scn_menu");
                    }
                    else if (clicked == "spanish")
                    {
                        print("SP");
                        scrDontDestroy.language = "SP";
                        PlayerPrefs.SetString("language", scrDontDestroy.language);

                        Application.LoadLevel("scn_menu");
                    }
                }
                else if (Application.loadedLevelName == "scn_ask")
                {
                    transform.localScale = new Vector3(1, 1, 0);

                    // Yes opens the in-app scene and No loads the menu; neither answer saves
                    // anything.
                    if (clicked == "askYes")
                    {
                        Application.LoadLevel("scn_inApp");
                    }
                    else if (clicked == "askNo")
                    {
                        Application.LoadLevel("scn_menu");
                    }
                    else if (clicked == "askNever")
                    {
                        // Never sets canAsk to 1 and saves it under "canAsk" before loading the
                        // menu.
                        scrDontDestroy.canAsk = 1;
                        PlayerPrefs.SetInt("canAsk", scrDontDestroy.canAsk);
                        Application.LoadLevel("scn_menu");
                    }
                }
                else if (Application.loadedLevelName == "scn_noCheating")
                {
                    transform.localScale = new Vector3(1, 1, 0);

                    // Close only loads the menu.
                    if (clicked == "close")
                    {
                        Application.LoadLevel("scn_menu");
                    }
                }
            }
          
        }
        else if (Input.GetMouseButtonUp(0) == true)
        {
            // A release elsewhere only shrinks the button back and forgets its press.
            transform.localScale = new Vector3(1, 1, 0);
            clicked = "nothing";
        }
    }


    /// <summary>
    /// Starts a Soomla purchase of the 300-pack item, the same call the 300 in-app button makes on
    /// release.
    /// </summary>
    void Buy()
    {
        Soomla.Store.StoreInventory.BuyItem("300-pack");
    }

    /// <summary>
    /// Unity calls OnMouseOver each frame the pointer is over this object's collider. A button
    /// without a collider therefore never sets isMouseInside and ignores clicks.
    /// </summary>
    void OnMouseOver()
    {
        isMouseInside = true;
    }

    /// <summary>
    /// OnMouseExit clears the flag once the pointer leaves. A release after dragging off the button
    /// then takes the outer else branch in Update.
    /// </summary>
    void OnMouseExit()
    {
        isMouseInside = false;
    }
}
