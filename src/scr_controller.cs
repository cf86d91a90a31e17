/*
 * Runs the in-game scene's spawning and score labels. Score, best score, dollar score and currency
 * live in CT.IntVar wrappers keyed by SaveTypes and are exposed as int properties, which other
 * scripts such as scr_dollar change directly. Start zeroes the score and seeds the spawn values.
 * TapStart, called from scr_count, starts repeating warnings and enables dollars when the saved
 * setting allows. Update redraws the TextMesh labels each frame and spawns a dollar whenever the
 * buckSpawn value held on the persistent scr_dontDestroy is at or below zero.
 */
using UnityEngine;
using System;

public class scr_controller : MonoBehaviour
{

    public GameObject cans;
    public GameObject dollars;
    public GameObject hearts;
    public GameObject warning;
    /// <summary>
    /// X position from -3 to 3, picked again by each SpawnWarning and reused by SpawnPrefab, so a
    /// can drops in the same column as the warning shown before it.
    /// </summary>
    public float spawnRandom;

    public GUIText scoreText;
    public GUIText bestScoreText;
    public GUIText dollarScoreText;
    public TextMesh newScore;
    public TextMesh newBestScore;
    public TextMesh newCrazyBucks;

    CT.IntVar mBestScore;
    CT.IntVar mScore;
    CT.IntVar mDollarScore;
    CT.IntVar mPlayerCurrency;
     
    public int score {
       get{ return mScore.Value; }
       set {mScore.Value = value;}
    }

    public int bestScore {
        get{ return mBestScore.Value; }
        set {mBestScore.Value = value;}
    }

    public int dollarScore {
       get{ return mDollarScore.Value; }
       set {mDollarScore.Value = value;}
    }

    public int playerCurrency {
        get{ return mPlayerCurrency.Value; }
        set {mPlayerCurrency.Value = value;}
    }

    scr_dontDestroy scrDontDestroy; 

    /// <summary>
    /// Set only by TapStart, and only when spawnDollars is 1; while false, Update never spawns
    /// dollars.
    /// </summary>
    bool dollarsOn;


    /// <summary>
    /// The CT.IntVar wrappers and the manager are set in Awake so the properties and TapStart work
    /// before any Start runs, including scr_count's Start, which calls TapStart.
    /// </summary>
    void Awake()
    {
        mBestScore = new CT.IntVar(SaveTypes.TYPE_BESTSCORE);
        mScore = new CT.IntVar(SaveTypes.TYPE_SCORE);
        mDollarScore = new CT.IntVar(SaveTypes.TYPE_DOLLAR);
        mPlayerCurrency = new CT.IntVar(SaveTypes.TYPE_CURRENCY);

        GameObject bgObject = GameObject.Find("backgroundSND");
        scrDontDestroy = bgObject.GetComponent<scr_dontDestroy>();
    }
    //-------------------------------------------------------------------- Use this for initialization
    void Start()
    {

        score = 0;
        spawnRandom = UnityEngine.Random.Range(-3f, 3f);
        scrDontDestroy.buckSpawn = UnityEngine.Random.Range(6f, 12f);
    }

    public void TapStart() {

        // The first warning comes after a random 20 to 30 seconds, and the repeat interval is
        // drawn once here (say 24.7 s) and kept for the rest of the scene.
        InvokeRepeating("SpawnWarning", UnityEngine.Random.Range(20f, 30f), UnityEngine.Random.Range(20f, 30f));
         if(scrDontDestroy.spawnDollars == 1) {
            dollarsOn = true;
        }
    }
 
    //---------------------------------------------------------------------- Update is called once per frame
    void Update()
    {
        newScore.text = "" + score;
        // Best score is read from SaveData here, not from mBestScore.
        newBestScore.text = ""+SaveData.GetInt(SaveTypes.TYPE_BESTSCORE, 0);
        newCrazyBucks.text = ""+dollarScore;

  
        // buckSpawn is reseeded only inside SpawnPrefabDollar when canClick is true, so while
        // canClick is false this test keeps passing every frame without spawning anything.
        if (dollarsOn && scrDontDestroy.buckSpawn <= 0)
        {
            SpawnPrefabDollar();

        }

    }

    public void SpawnPrefab()
    {
        // Drops at y = 8, in the column the latest warning chose.
        Instantiate(cans, new Vector3(spawnRandom, 8, 0), Quaternion.identity);
    }

    public void SpawnWarning()
    {
        // While canClick is false, no warning appears and spawnRandom keeps its old value.
        if (scrDontDestroy.canClick)
        {
            spawnRandom = UnityEngine.Random.Range(-3f, 3f);
            Instantiate(warning, new Vector3(spawnRandom, 5.4f, 0), Quaternion.identity);
            
        }
    }

    void SpawnPrefabDollar()
    {
        if (scrDontDestroy.canClick)
        {
            // A dollar's x is drawn on its own and doesn't follow spawnRandom.
            Instantiate(dollars, new Vector3(UnityEngine.Random.Range(-3f, 3f), 10, 0), Quaternion.identity);
            scrDontDestroy.buckSpawn = UnityEngine.Random.Range(6f, 12f);
        }
    }


}
