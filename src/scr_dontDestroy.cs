/*
 * Acts as a persistent manager that survives scene loads and is found by other scripts through
 * GameObject.Find("backgroundSND"). It holds shared gameplay flags (paused, canClick, buckSpawn,
 * spawnDollars), settings and unlock values loaded from PlayerPrefs, super dollars and lives in
 * CT.IntVar wrappers, every AudioSource, and the ad plugin calls. Awake loads saved values and
 * creates the audio sources, so it must run before Start plays music and before other scripts call
 * the play methods. Update handles the Escape key as a back button for each scene and re-shows the
 * banner every 15 seconds while ads are on. Count chooses the scene to load after a game over.
 */
using UnityEngine;

public class scr_dontDestroy : MonoBehaviour {

    /// <summary>
    /// Awake replaces this with the saved string, which is empty when nothing was saved, so the
    /// "EN" default doesn't survive a fresh install.
    /// </summary>
    public string language = "EN";

    public bool paused;

    /// <summary>
    /// 0 means ads are shown; SaveNoAds sets it to 1 and saves it, and every ad method checks it
    /// before calling the plugin, except the hide calls.
    /// </summary>
    public int adsActive;
    /// <summary>
    /// Counts returns from game over; Count uses it so that, with ads on and canAsk 0, every second
    /// return goes to scn_ask.
    /// </summary>
    public int adCount;
    public int canAsk;

    //admob script
    AdMobPlugin admob;

    const string AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
    const string INTERSITIAL_ID = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    /// <summary>
    /// Used by showInstertialAd to alternate: a call with the count at 0 requests an interstitial,
    /// and the next call shows it and resets the count.
    /// </summary>
    public int instertialCount;

    public bool noBuy = true;
    public int spawnDollars = 1;

    public int selectLanguage;

    /// <summary>
    /// Dollar-spawn value read and reseeded by scr_controller; it lives here so its value outlasts
    /// scene loads.
    /// </summary>
    public float buckSpawn;

    public int select;
    
    public int bg_fall;
    public int bg_snow;
    public int bg_night;
    
    /// <summary>
    /// An empty value selects the fence track. playBG compares it with "bg_fall", "bg_snow" and
    /// "bg_night", and any other value plays nothing.
    /// </summary>
    public string bgSelect = "";

    public int one;
    public int two;
    public int three;
    public int four;
    /// <summary>
    /// Awake sets this back to 1 instead of loading it, unlike the neighbouring values.
    /// </summary>
    public int five = 1;
    public int six;
    public int seven;
    public int eight;
    public int nine;
    public int ten;
    public int eleven;

    /// <summary>
    /// Only the value 1 lets the play methods below make a sound; any other value silences them.
    /// </summary>
    public int sfx = 1;
    /// <summary>
    /// Only the value 1 lets playBG and playBGTemp start a track.
    /// </summary>
    public int music = 1;

    public AudioSource snd_bg_fence;
    public AudioSource snd_bg_fall;
    public AudioSource snd_bg_snow;
    public AudioSource snd_bg_night;
    public AudioSource snd_click;
    public AudioSource snd_can;
    public AudioSource snd_cash;
    public AudioSource snd_buy;
    public AudioSource snd_pop;
    public AudioSource snd_warning;
    public AudioSource snd_warning2;
    public AudioSource snd_gameOver;
    bool stopCallBanner;
    float callBanner;
    public bool isPlaying = true;
    /// <summary>
    /// Records which track playBG last started, so playBGTemp can restart it without reading
    /// bgSelect again.
    /// </summary>
    public string whichSound = "bg_fence";    

    CT.IntVar mSuperDollars;
    CT.IntVar mLives;
    public int superDollar
    {
        get { return mSuperDollars.Value; }
        set { mSuperDollars.Value = value; }
    }

    public int lives
    {
        get { return mLives.Value; }
        set { mLives.Value = value; }
    }

	public int bg_fence = 1;
    public int zero = 1;

    /// <summary>
    /// Shared gameplay gate read by scr_controller and scr_dollar; Count sets it back to true.
    /// </summary>
    public bool canClick = true;
    public bool canCallBanner = true;

    public int canDepth = 1;

    void Awake()
    {
        mSuperDollars = new CT.IntVar(SaveTypes.TYPE_SUPERDOLLAR);
        mLives = new CT.IntVar(SaveTypes.TYPE_LIVES);
        // Destroy is deferred, so when a copy already exists, the rest of Awake still runs on the
        // copy being removed.
        DontDestroyOnLoad(this);
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
   
        adsActive = PlayerPrefs.GetInt("adsActive");
        canAsk = PlayerPrefs.GetInt("canAsk");

        language = PlayerPrefs.GetString("language");

        superDollar = SaveData.GetInt(SaveTypes.TYPE_SUPERDOLLAR, 0);

        // A player with no saved lives starts with 2.
        lives = SaveData.GetInt(SaveTypes.TYPE_LIVES, 2);

        bg_snow = PlayerPrefs.GetInt("bg_snow");
        bg_fall = PlayerPrefs.GetInt("bg_fall");
        bg_night = PlayerPrefs.GetInt("bg_night");
        // The options screen's switches, each on unless saved off.
        sfx = PlayerPrefs.GetInt("sfx", 1);
        // Each of these returns 1 when the key has never been saved.
        music = PlayerPrefs.GetInt("music", 1);
        spawnDollars = PlayerPrefs.GetInt("spawnDollars", 1);
        bgSelect = PlayerPrefs.GetString("bgSelect");

        five = 1;
        one = PlayerPrefs.GetInt("one");
        two = PlayerPrefs.GetInt("two");
        three = PlayerPrefs.GetInt("three");
        four = PlayerPrefs.GetInt("four");
        six = PlayerPrefs.GetInt("six");
        seven = PlayerPrefs.GetInt("seven");
        eight = PlayerPrefs.GetInt("eight");
        nine = PlayerPrefs.GetInt("nine");
        ten = PlayerPrefs.GetInt("ten");
        eleven = PlayerPrefs.GetInt("eleven");


            // One AudioSource is added per clip on this object. Each one must exist before playBG
            // runs in Start and before any other script calls a play method.
            snd_bg_fence = gameObject.AddComponent<AudioSource>();
            snd_bg_fence.clip = (AudioClip)Resources.Load("snd_background_fence");
            snd_bg_fall = gameObject.AddComponent<AudioSource>();
            snd_bg_fall.clip = (AudioClip)Resources.Load("Background#2");
            snd_bg_snow = gameObject.AddComponent<AudioSource>();
            snd_bg_snow.clip = (AudioClip)Resources.Load("FC-Winter-Loop");
            snd_bg_night = gameObject.AddComponent<AudioSource>();
            snd_bg_night.clip = (AudioClip)Resources.Load("FC-Night");
            snd_click = gameObject.AddComponent<AudioSource>();
            snd_click.clip = (AudioClip)Resources.Load("Can Tapped Happy");
            snd_can = gameObject.AddComponent<AudioSource>();
            snd_can.clip = (AudioClip)Resources.Load("Can Tapped Happy 2");
            snd_cash = gameObject.AddComponent<AudioSource>();
            snd_cash.clip = (AudioClip)Resources.Load("Cash Tapped w_Cash sound");
            snd_buy = gameObject.AddComponent<AudioSource>();
            snd_buy.clip = (AudioClip)Resources.Load("CASHREG");
            snd_pop = gameObject.AddComponent<AudioSource>();
            snd_pop.clip = (AudioClip)Resources.Load("orb4");
            snd_warning = gameObject.AddComponent<AudioSource>();
            snd_warning.clip = (AudioClip)Resources.Load("snd_warning2");
            snd_warning2 = gameObject.AddComponent<AudioSource>();
            snd_warning2.clip = (AudioClip)Resources.Load("snd_warning3");
            snd_gameOver = gameObject.AddComponent<AudioSource>();
            snd_gameOver.clip = (AudioClip)Resources.Load("Misleading to end of game");

    }//end OnAwake
    void Start()
    {


        //admob 
        admob = GetComponent<AdMobPlugin>();
        // Ad setup runs only when ads are on; with adsActive 1 no banner is created.
        if (adsActive == 0)
        {
            //INIT


            // With ads on, startup creates the banner, passing the
            // interstitial ID too, then requests and shows it and preloads an interstitial.
            admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SmartBanner, false, INTERSITIAL_ID, false);
            admob.RequestAd();
            admob.ShowBanner();
            admob.RequestInterstitial();
        }

        playBG();
        
    }//end start

    public void CallBANNER () {

    }

    public void requestBanner()
    {
        if (adsActive == 0)
        {
            print("reqBannerAd");
            admob.RequestAd();
            admob.ShowBanner();
        }
        else
        {
            admob.HideBanner();
        }
    }


	// Update is called once per frame
	void Update () {
	
        if (Input.GetKeyDown(KeyCode.Escape)) {
            

            
            if (Application.loadedLevelName == "scn_menu") {
                playClickSound();
                
                // On Android, Escape in the menu moves the app's task to the background rather
                // than quitting.
                AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                activity.Call<bool>("moveTaskToBack", true);

            } else if (Application.loadedLevelName == "scn_options") {
                Application.LoadLevel("scn_menu");
                playClickSound();
            }else if (Application.loadedLevelName == "scn_inApp") {
                Application.LoadLevel("scn_menu");
                playClickSound();  
            }else if (Application.loadedLevelName == "scn_bg") {
                // Leaving the background picker restarts the music, so a newly chosen bgSelect is
                // heard right away.
                stopBG();
                playBG();
                Application.LoadLevel("scn_menu");
                playClickSound();  
            }else if (Application.loadedLevelName == "scn_skins") {
                Application.LoadLevel("scn_menu");
                playClickSound(); 
            }else if (Application.loadedLevelName == "scn_ask") {
                Application.LoadLevel("scn_menu");
                playClickSound(); 
            }else if (Application.loadedLevelName == "scn_inGame") {
            }else if (Application.loadedLevelName == "scn_gameOver") {
                // From game over, Escape takes the same route as the scene's own exit, through
                // Count, which also restores the music volume.
                Count();
                playClickSound(); 
            }  

        }

        // callBanner adds up seconds. When it reaches 15, it resets and the banner is shown again,
        // which is about every 900 frames at 60 fps.
        if (stopCallBanner == false && adsActive == 0 && canCallBanner)
        {
            if (callBanner < 15)
            {
                callBanner += 1f * Time.deltaTime;
            }
            else
            {
                callBanner = 0f;
                admob.ShowBanner();
            }
        }

        
    }

    public void CheckLives()
    {
        // Only raises lives: 0 becomes 2, while 5 stays 5.
        if (lives < 2)
        {
            lives = 2;
        }
    }

    void OnEnable(){

    }

	public void Count(){

        // Undoes the 0.3 volume set by the game-over scene and the 0 set by gameOverSound.
        snd_bg_fence.volume = 1;
        snd_bg_fall .volume = 1;
        snd_bg_snow.volume = 1;
        snd_bg_night.volume = 1;

        canClick = true;

        // With ads off, or with canAsk nonzero, this goes to the menu. With ads on and canAsk 0,
        // the first call moves adCount from 0 to 1 and loads the menu, and the next call resets it
        // to 0 and loads scn_ask.
        if (adsActive == 0)
        {
            if (canAsk == 0)
            {
                if (adCount < 1)
                {
                    adCount++;
                    Application.LoadLevel("scn_menu");
                }
                else if (adCount >= 1)
                {
                    adCount = 0;
                    if (canAsk == 0)
                    {
                        Application.LoadLevel("scn_ask");
                    }
                    else
                    {
                        Application.LoadLevel("scn_menu");
                    }

                }
            }
            else
            {
                 Application.LoadLevel("scn_menu");
            }
        }
        else if (adsActive == 1)
        {
            Application.LoadLevel("scn_menu");
        }
	}

    public void playBG() {
       if (music == 1) {
            // If bgSelect matches none of these, nothing starts and whichSound keeps its previous
            // value.
            if (bgSelect == "")
            {
                snd_bg_fence.loop = true;
                snd_bg_fence.volume = 1;
                snd_bg_fence.Play();
                whichSound = "bg_fence";
            }
            else if (bgSelect == "bg_fall")
            {
                snd_bg_fall.loop = true;
                snd_bg_fall.volume = 1;
                snd_bg_fall.Play();
                whichSound = "bg_fall";
            }
            else if (bgSelect == "bg_snow")
            {
                snd_bg_snow.loop = true;
                snd_bg_snow.volume = 1;
                snd_bg_snow.Play();
                whichSound = "bg_snow";
            }
            else if (bgSelect == "bg_night")
            {
                snd_bg_night.loop = true;
                snd_bg_night.volume = 1;
                snd_bg_night.Play();
                whichSound = "bg_night";
            }
            
        }
    }//end playBG

    /// <summary>
    /// Sets all tracks to full volume without restarting or stopping any of them.
    /// </summary>
    public void RaiseVolume()
    {
        snd_bg_fence.volume = 1;
        snd_bg_fall.volume = 1;
        snd_bg_snow.volume = 1;
        snd_bg_night.volume = 1;
    }

    public void playBGTemp()
    {
        if (music == 1)
        {
            // Stopping all four first leaves only one track looping.
            stopBG();
            if (whichSound == "bg_fence")
            {
                snd_bg_fence.loop = true;
                snd_bg_fence.volume = 1;
                snd_bg_fence.Play();
            }
            else if (whichSound == "bg_fall")
            {
                snd_bg_fall.loop = true;
                snd_bg_fall.volume = 1;
                snd_bg_fall.Play();
            }
            else if (whichSound == "bg_snow")
            {
                snd_bg_snow.loop = true;
                snd_bg_snow.volume = 1;
                snd_bg_snow.Play();
            }
            else if (whichSound == "bg_night")
            {
                snd_bg_night.loop = true;
                snd_bg_night.volume = 1;
                snd_bg_night.Play();
            }

        }
    }//end playBGTemp

    public void stopBG()
    {
        snd_bg_fence.Stop();
        snd_bg_fall.Stop();
        snd_bg_snow.Stop();
        snd_bg_night.Stop();

    }//end stopBG

    public void gameOverSound()
    {
        if (sfx == 1)
        {
            snd_gameOver.volume = 1;
            // The background tracks are muted rather than stopped, so they keep their position;
            // Count or RaiseVolume bring them back.
            snd_bg_night.volume = 0;
            snd_bg_snow.volume = 0;
            snd_bg_fall.volume = 0;
            snd_bg_fence.volume = 0;

            snd_gameOver.Play();
        }

    }//end gameOverSound

    public void playClickSound()
    {
        if (sfx == 1)
        {
            snd_click.volume = 1;
            snd_click.Play();
        }
    }//end playClickSound

    public void playCanSound()
    {
        if (sfx == 1)
        {
            snd_can.volume = 1f;
            snd_can.Play();
        }
    }//end playCanSound

    public void playCashSound()
    {
        if (sfx == 1)
        {
            snd_cash.volume = 1;
            snd_cash.Play();
        }
    }//end playCashSound
 
    public void playPopSound()
    {
        if (sfx == 1)
        {
            snd_pop.volume = 1;
            snd_pop.Play();
        }
    }//end playPopSound

    public void playWarningSound()
    {
        if (sfx == 1)
        {
            snd_warning.volume = 1;
            snd_warning.Play();
        }
    }//end playWarningSound

    public void playWarningSound2()
    {
        if (sfx == 1)
        {
            snd_warning2.volume = 1;
            snd_warning2.Play();
        }
    }//end playWarningSound2

//ADMOB
public void fetchInstertialAd() {
    //admob
        if (adsActive == 0)
        {
            admob.RequestInterstitial();
        }
    }//end fetchInstertialAd

    public void showInstertialAd()
    {
        //admob
        if (adsActive == 0)
        {
            // Alternates between requesting and showing the interstitial, so one in every two
            // calls shows an ad.
            if (instertialCount < 1)
            {
                instertialCount++;
                admob.RequestInterstitial();
            }
            else if (instertialCount >= 1)
            {

                admob.ShowInterstitial();
                instertialCount = 0;
                print("Show AD");
            }
        }

    }//end showInstertialAd

//BANNER BANNER BANNER

    public void fetchBannerAd()
    {
        //admob
        if (adsActive == 0)
        {
            admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SmartBanner, false, INTERSITIAL_ID, false);
        }

    }//end fetchBannerAd

    /// <summary>
    /// Unlike requestBanner, this shows the banner that is already loaded without requesting a new
    /// ad.
    /// </summary>
    public void showBannerAd()
    {
        if (adsActive == 0)
        {
            admob.ShowBanner();
        }
        else
        {
            admob.HideBanner();
        }
    }


    /// <summary>
    /// Hides the banner whatever adsActive holds.
    /// </summary>
    public void disableBannerAd()
    {
        Debug.Log("No More Ads!");
        admob.HideBanner();
    }//end disable


public void SaveSuperDollar() {
        // Writes the wrapper's current superDollar value to save data, then plays the purchase
        // sound.
        SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, superDollar);
        snd_buy.Play();
}

public void SaveNoAds() {
    adsActive = 1;
    // Once saved as 1, later launches skip ad setup in Start, and Count sends game overs straight
    // to the menu.
    PlayerPrefs.SetInt("adsActive",adsActive);
    snd_buy.Play();
    admob.HideBanner();
    superNoAds();
}



public void superNoAds()
{
    admob.HideBanner();
    admob.HideBanner();
    admob.HideBanner();
    admob.HideBanner();
    admob.HideBanner();
    admob.HideBanner();
}//end superNoAds



public void aaa () 
{

    print("agsagasgsag");

}//end aaa

}
